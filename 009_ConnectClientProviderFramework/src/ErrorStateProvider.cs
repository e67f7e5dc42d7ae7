/*
 * Supplies a provider that shows a list of exceptions and a retry callback in place of normal
 * search content. Search, navigation and entity members do nothing or return null, false or empty
 * values, while the configuration and results views are built anew on each read and handed the
 * same retry delegate and error list. The icon property converts a GDI+ bitmap resource into a
 * frozen WPF image on each read. PropertyChanged uses a lock-free compare-and-swap loop for
 * subscription. Two ApplicationException subclasses follow with plain, message, format and
 * inner-exception constructors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
using Connect.Client.ProviderFramework.Currency.Interfaces;

namespace Connect.Client.ProviderFramework
{
    class ErrorStateProvider :
        IProvider, INotifyPropertyChanged
    {
        /// <summary>
        /// Set by both initialize methods.
        /// </summary>
        IContentExplorerProviderApplication _capp = null;
        #region Constructors

        /// <summary>
        /// The list and retry delegate are kept as given and passed on to each view built later.
        /// </summary>
        public ErrorStateProvider(string name, List<Exception> errors, Func<bool> retry)
        {
            _Name = name;
            _errors = errors;
            _retry = retry;
        }

        #endregion  // Constructors

        #region Provider Name

        public string Name
        {
            get { return _Name; }
        }

        #endregion

        #region Provider Icon

        /// <summary>
        /// Each read builds a new image from the resource rather than caching one.
        /// </summary>
        public ImageSource ProviderIcon
        {
            get
            {
                Bitmap bmp = new Bitmap(Resources.Warning_16);
                // GetHbitmap creates a GDI handle that garbage collection does not release, so
                // DeleteObject frees it once CreateBitmapSourceFromHBitmap has copied the pixels.
                IntPtr hBitmap = bmp.GetHbitmap();
                BitmapSource wpfBmp =
                    Imaging.CreateBitmapSourceFromHBitmap(
                        hBitmap,
                        IntPtr.Zero,
                        Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());
                DeleteObject(hBitmap);
                // Freezing makes the image immutable so it can be used from other threads, after
                // which the GDI+ bitmap is disposed.
                wpfBmp.Freeze(); bmp.Dispose(); bmp = null;
                return wpfBmp;
            }
        }

        #endregion

        #region Initialization and Uninitialization

        public void InitializeUsingSettings(IContentExplorerProviderApplication application)
        {
            _capp = application;
        }

        /// <summary>
        /// This provider never reports a cancelled initialization.
        /// </summary>
        public void InitializeNew(IContentExplorerProviderApplication application, out bool wasCancelled)
        {
            wasCancelled = false;
            _capp = application;
        }

        public void Uninitialize()
        {
        }
        #endregion

        #region Search

        /// <summary>
        /// Searching is a no-op, which matches IsSearching always returning false and
        /// LastSearchString always returning an empty string.
        /// </summary>
        public void DoSearch(string searchString)
        {
            return;
        }

        public void CancelSearch() { }

        public bool IsSearching
        {
            get { return false; }
        }

        public string LastSearchString
        {
            get { return string.Empty; }
        }

        #endregion

        /// <summary>
        /// Returns null for any provider object.
        /// </summary>
        public IEntity ConvertToEntity(object providerObject)
        {
            return null;
        }

        public void PhysicalizeEntity(IEntity entity, out bool wasCancelled)
        {
            wasCancelled = false;
        }

        public ObservableCollection<Connect.Client.ProviderFramework.Currency.Interfaces.IBreadcrumb> Breadcrumbs
        {
            // A fresh empty collection is returned on each read, so items added to it are not
            // kept.
            get { return new ObservableCollection<Connect.Client.ProviderFramework.Currency.Interfaces.IBreadcrumb>(); }
        }

        public string CurrentSearchScopeName { get { return string.Empty; } }

        public void NavigateTo(IBreadcrumb breadcrumb) {}

        public void NavigateToRoot() {}

        #region External Views

        /// <summary>
        /// A new view is constructed on every read, each sharing the stored retry delegate and
        /// error list.
        /// </summary>
        public IConfigurationView ConfigurationView
        {
            get { return new ErrorStateProviderConfigView(this._retry, this._errors); }
        }

        public IResultsView ResultsView
        {
            get { return new ErrorStateProviderResultsView(this._retry, this._errors); }
        }

        /// <summary>
        /// The filter and status views are not supplied.
        /// </summary>
        public IFilterView FilterView
        {
            get { return null; }
        }
      
        public IStatusView StatusView
        {
            get { return null;  }
        }

        /// <summary>
        /// The view options are only used by the search results viewer.
        /// Return null for that view option, and the search results provider
        /// will assume this provider doesn't support multiple search results
        /// view options.
        /// </summary>
        public IViewOptionsView ViewOptionsView
        {
            get { return null; }
        }
        #endregion

        List<Exception> _errors;
        Func<bool> _retry;
        string _Name;
        /// <summary>
        /// Backing delegate for the PropertyChanged event, updated only through the
        /// compare-and-swap loops below.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        #region IProvider event handling


        public event PropertyChangedEventHandler PropertyChanged
        {
            // The loop reads the current delegate, combines the new handler with it and swaps the
            // result in only if the field still holds what was read; if another thread changed it
            // meanwhile, CompareExchange returns that newer value and the loop retries with it.
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                do
                {
                    newHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, (PropertyChangedEventHandler)Delegate.Combine(newHandler, value), newHandler);
                }
                while (handler != newHandler);
            }
            // Removal uses the same retry loop with Delegate.Remove; removing a handler that was
            // never added leaves the delegate unchanged.
            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                do
                {
                    newHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, (PropertyChangedEventHandler)Delegate.Remove(newHandler, value), newHandler);
                }
                while (handler != newHandler);
            }

        }
        #endregion

        public void Deactivate()
        {
        }

        public void Activate()
        {
        }

        public string TypeName
        {
            get { return "Error state provider"; }
        }
        /// <summary>
        /// An empty property name tells WPF bindings that every property may have changed; with no
        /// subscribers nothing is raised.
        /// </summary>
        public void NotifyAllProperties()
        {
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
    }
    /// <summary>
    /// The format overloads build the message with String.Format, so ("Provider {0} exists", "A")
    /// gives "Provider A exists" and a malformed format string throws FormatException during
    /// construction.
    /// </summary>
    class ProviderAlreadyExistsException : System.ApplicationException
    {
        public ProviderAlreadyExistsException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderAlreadyExistsException(string message)
          : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderAlreadyExistsException(string format, params object[] paramList) :
          base(String.Format(format, paramList))
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderAlreadyExistsException(string message, Exception innerEx)
          : base(message, innerEx)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderAlreadyExistsException(Exception innerEx, string format, params object[] paramList) :
          base(String.Format(format, paramList), innerEx)
        {
        }
    }
    /// <summary>
    /// Has the same constructor set and String.Format message building as
    /// ProviderAlreadyExistsException.
    /// </summary>
    class ProviderNotFoundException : System.ApplicationException
    {
        public ProviderNotFoundException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderNotFoundException(string message)
          : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderNotFoundException(string format, params object[] paramList) :
          base(String.Format(format, paramList))
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderNotFoundException(string message, Exception innerEx)
          : base(message, innerEx)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProviderNotFoundException(Exception innerEx, string format, params object[] paramList) :
          base(String.Format(format, paramList), innerEx)
        {
        }
    }

}
