/*
 * A WPF view model around one provider wrapper that exposes the provider's views, breadcrumbs,
 * search text and navigation as bindable properties and commands. The constructor registers reload
 * callbacks on the wrapper, optionally hands RecordHistory to a ContentExplorer application, then
 * subscribes to the provider and builds the commands; a reload unsubscribes, rewires against the
 * new provider, raises a change for every property and navigates to root. Most provider calls in
 * getters are wrapped so failures go to HandleProviderException, which logs and replaces
 * MainControl with an ExceptionNotification until a later successful action or the notification
 * clears it. RecordHistory pushes left states onto a stack that DoGoBack pops, and Dispose removes
 * the provider subscription and any reload callbacks still pointing here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using Connect.Client.ClientApplication;
using Connect.Client.ClientFramework.Core.ServiceInterfaces;
using Connect.Client.ClientUI.Controls;
using Connect.Client.ClientContract;
using Connect.Client.ClientUI.Resources;
using Connect.Client.ProviderFramework;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using Connect.Client.Utilities;
using Connect.Client.ClientFramework.Currency.Interfaces;

namespace Connect.Client.ClientUI.ViewModels
{
    [DebuggerDisplay("Name='{ProviderWrapper.Provider.Name}'")]
    public class ProviderViewModel : NotifyPropertyChangedAbstractBase, IDisposable
    {
        #region Fields
        #region private
        /// <summary>
        /// Called with this instance after each provider reload; it stays null for constructors
        /// that do not take a handler.
        /// </summary>
        private Action<ProviderViewModel> _providerReloadedHandler;
        #endregion

        /// <summary>
        /// Detaches from the provider and the wrapper's reload callbacks. History recording is
        /// turned off, as in the constructor, only when the application is a ContentExplorer.
        /// </summary>
        public void Dispose()
        {
            // The provider is read once so the null check and the unsubscribe act on the same
            // instance.
            var provider = ProviderWrapper.Provider;
            if (provider != null)
            {
                provider.PropertyChanged -= Provider_PropertyChanged;
            }

            // A delegate to an instance method has that instance as Target, so each callback is
            // cleared only if it still belongs to this view model; a newer view model that
            // overwrote the callbacks for the same wrapper keeps its own.
            if (ProviderWrapper.BeforeReloadDone != null && ProviderWrapper.BeforeReloadDone.Target == this)
            {
                ProviderWrapper.BeforeReloadDone = null;
            }
            if (ProviderWrapper.AfterReloadDone != null && ProviderWrapper.AfterReloadDone.Target == this)
            {
                ProviderWrapper.AfterReloadDone = null;
            }

            var p = ProviderWrapper.ProviderApplication as ContentExplorer;
            if (p != null)
            {
                p.DisableHistoryRecording();
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Records history and has no reload handler.
        /// </summary>
        public ProviderViewModel(IProviderWrapper pw)
            : this(pw, true)
        {
        }

        /// <summary>
        /// Records history and calls the handler after each reload.
        /// </summary>
        public ProviderViewModel(IProviderWrapper pw, Action<ProviderViewModel> providerReloadedHandler)
            : this(pw, true, providerReloadedHandler)
        {
        }

        /// <summary>
        /// No reload handler.
        /// </summary>
        public ProviderViewModel(IProviderWrapper pw, bool enableHistoryRecording)
            : this(pw, enableHistoryRecording, null)
        {
        }

        /// <summary>
        /// The state currently shown, which is pushed onto the back stack when a different state is
        /// recorded; it starts empty and is replaced in SetupProviderConnections if the provider
        /// already has a search string or breadcrumbs.
        /// </summary>
        private SearchHistoryState lastState = new SearchHistoryState(string.Empty, new ObservableCollection<IBreadcrumb>());

        /// <summary>
        /// Back stack whose top is the most recently left state.
        /// </summary>
        private Stack<SearchHistoryState> _history = new Stack<SearchHistoryState>();

        public ProviderViewModel(IProviderWrapper pw, bool enableHistoryRecording, Action<ProviderViewModel> providerReloadedHandler)
        {
            ProviderWrapper = pw;
            // Assigning rather than adding means the wrapper notifies only the view model
            // constructed last for it.
            ProviderWrapper.BeforeReloadDone = BeforeProviderReload;
            ProviderWrapper.AfterReloadDone = AfterProviderReload;

            _providerReloadedHandler = providerReloadedHandler;

            if (enableHistoryRecording)
            {
                var p = ProviderWrapper.ProviderApplication as ContentExplorer;
                if (p != null)
                {
                    p.EnableHistoryRecording(new RecordHistoryDelegate(RecordHistory));
                }
            }

            // Runs after the callbacks are set, so the same setup path serves both construction
            // and AfterProviderReload.
            SetupProviderConnections();
        }

        /// <summary>
        /// When the wrapper is disabled nothing is subscribed and no commands are built, so on
        /// first construction every command property stays null; the lastState seeding below runs
        /// either way.
        /// </summary>
        void SetupProviderConnections()
        {
            if (ProviderWrapper.IsEnabled)
            {
                // Must stay paired with the unsubscribe in BeforeProviderReload and Dispose;
                // running this twice without that unsubscribe would attach the handler twice and
                // each provider change would be handled twice.
                ProviderWrapper.Provider.PropertyChanged += Provider_PropertyChanged;

                if (SupportsSavedSearches)
                {
                    // Created only for providers that implement ISavedSearchSupport; otherwise
                    // SavedSearches keeps its earlier value, null on first setup.
                    SavedSearches = new ProviderSavedSearchesViewModel(ProviderWrapper.Provider as ISavedSearchSupport);
                }

                // Each router receives a can-execute method, an execute method and
                // HandleProviderException; Go Up and Go Back also receive a tooltip string from
                // resources.
                GoUpCommand = new NamedCommandRouter(CanGoUp, DoGoUp, HandleProviderException, Resources.Resources.GoUpCommandTooltip);
                GoHomeCommand = new CommandRouter(CanExecuteTrue, DoGoHome, HandleProviderException);
                GoBackCommand = new NamedCommandRouter(CanGoBack, DoGoBack, HandleProviderException, Resources.Resources.GoBackCommandTooltip);
                DoSearchCommand = new CommandRouter(CanExecuteTrue, DoSearch, HandleProviderException);
                CancelSearchCommand = new CommandRouter(CanExecuteTrue, DoCancelSearch, HandleProviderException);
                NextViewOptionCommand = new CommandRouter(CanGoToNextViewOption, DoGoToNextViewOption, HandleProviderException);
                ApplyFilterChangesCommand = new CommandRouter(CanExecuteTrue, DoApplyFilterChanges, HandleProviderException);
                ResetFiltersCommand = new CommandRouter(CanExecuteTrue, DoResetFilters, HandleProviderException);
            }

            try
            {
                // Seeds lastState from what the provider already shows, so the first recorded
                // change pushes the real starting point instead of the empty default; for example
                // a provider already showing search "abc" makes lastState ("abc", its
                // breadcrumbs).
                if (!string.IsNullOrEmpty(ProviderWrapper.Provider.LastSearchString) ||
                    ProviderWrapper.Provider.Breadcrumbs.Count != 0)
                {
                    lastState = new SearchHistoryState(ProviderWrapper.Provider.LastSearchString,
                        ProviderWrapper.Provider.Breadcrumbs);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Called by the wrapper before it reloads, so events from the outgoing provider stop
        /// reaching this view model.
        /// </summary>
        private void BeforeProviderReload()
        {
            ProviderWrapper.Provider.PropertyChanged -= Provider_PropertyChanged;
        }

        /// <summary>
        /// Order matters: subscriptions and commands are rebuilt against the new provider first,
        /// then every binding is refreshed, then the caller's handler runs, and only then does the
        /// new provider navigate to root.
        /// </summary>
        private void AfterProviderReload()
        {
            SetupProviderConnections();
            FireAllPropertiesChanged();

            if (_providerReloadedHandler != null)
            {
                _providerReloadedHandler(this);
            }

            ProviderWrapper.Provider.NavigateToRoot();
        }

        /// <summary>
        /// WPF treats an empty property name as "all properties changed", so every binding re-reads
        /// its value from the new provider.
        /// </summary>
        private void FireAllPropertiesChanged()
        {
            // Fire property changed against every property
            FirePropertyChanged(string.Empty);
        }

        // Propagate interesting property change notifications from the provider
        void Provider_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Most setters here ignore the assigned value and only raise their own change
                // notification, so these assignments make bindings re-read the getters, which
                // query the provider again.
                switch (e.PropertyName)
                {
                    case "IsSearching":
                        IsSearching = ProviderWrapper.Provider.IsSearching;
                        break;
                    case "IsEnabled":
                        // Unlike the other setters, IsEnabled's setter calls the framework to
                        // enable or disable the wrapper with the current value and starts a
                        // one-second timer before its notification is raised.
                        IsEnabled = ProviderWrapper.IsEnabled;
                        break;
                    case "LastSearchString":
                        SearchString = ProviderWrapper.Provider.LastSearchString;
                        // Clears the cleared-text flag so the search box shows the new search
                        // string again.
                        ResetSearchText();
                        break;
                    case "CurrentSearchScopeName":
                        CurrentSearchScopePromptString = ProviderWrapper.Provider.CurrentSearchScopeName;
                        // Refreshes the box text, which falls back to this prompt whenever no
                        // search string is set.
                        ResetSearchText();
                        break;
                    case "ViewOptionsView":
                        // Only the support flag is raised; bindings to ViewOptionsControl are not
                        // notified here.
                        FirePropertyChanged("SupportsViewOptions");
                        break;
                    case "Name":
                        // Self-assignments that only raise notifications for Name and the prompt
                        // string.
                        Name = Name;
                        CurrentSearchScopePromptString = CurrentSearchScopePromptString;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure while mapping a change is shown through the same error UI as other
                // provider failures.
                HandleProviderException(ex);
            }
        }

        /// <summary>
        /// Records the transition into the provider's current state: the previous lastState is
        /// pushed and the new state becomes lastState. Example: visiting A, then B, then C leaves
        /// the stack as [A, B] with lastState C; recording C again changes nothing.
        /// </summary>
        private void RecordHistory()
        {
            try
            {
                var newState = new SearchHistoryState(ProviderWrapper.Provider.LastSearchString,
                        ProviderWrapper.Provider.Breadcrumbs);

                // Skip double recording of the identical states
                if (lastState.Equals(newState))
                {
                    return;
                }

                // The state being left is pushed, not the new one, so popping returns to where the
                // user came from.
                _history.Push(lastState);
                lastState = newState;
            }
            catch (Exception ex)
            {
                HandleProviderException(ex);
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Set once in the constructor; the provider behind it can change on reload, which is why
        /// members read ProviderWrapper.Provider on every access instead of caching it.
        /// </summary>
        internal IProviderWrapper ProviderWrapper { get; private set; }

        public Control MainControl
        {
            get
            {
                try
                {
                    // While an error notification exists it replaces the results view.
                    if (_exceptionNotification != null)
                        return _exceptionNotification;

                    // If reading the results control fails, the catch puts the view model into
                    // error state; SetErrorState then raises MainControl, so the next read returns
                    // the notification.
                    return ProviderWrapper.Provider.ResultsView.Control;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return null;
                }
            }
        }

        #region IsNotInError / HandleProviderException

        /// <summary>
        /// Error flag written only through the IsNotInErrorState setter.
        /// </summary>
        private bool _error = false;
        public bool IsNotInErrorState
        {
            get 
            {
                // An ErrorStateProvider counts as an error regardless of the flag, so the property
                // stays false for such a provider even after the flag is cleared.
                return !_error && !(ProviderWrapper.Provider is ErrorStateProvider);
            }

            set
            {
                // Stores the inverse, so setting false means "in error".
                _error = !value;

                FirePropertyChanged("IsNotInErrorState");
            }
        }


        /// <summary>
        /// Only entry point for handling and displaying of errors. Needs to be public for Provider Admin UI
        /// </summary>
        /// <param name="ex"></param>
        public void HandleProviderException(Exception ex)
        {
            // Logged before the UI changes; the notification is given ClearProviderException as
            // its closing action.
            ClientLog.LogException(ex);
            SetErrorState(true, ex, () => ClearProviderException());
        }

        private void ClearProviderException()
        {
            // Passed as the notification's closing action, it leaves error state and drops the
            // notification.
            SetErrorState(false, null, null);
        }

        private void TurOffErrorState()
        {
            // Checked first so that successful actions outside error state raise no MainControl
            // notification; with an ErrorStateProvider this check is always true and SetErrorState
            // runs each time.
            if (!IsNotInErrorState)
                SetErrorState(false, null, null);
        }

        /// <summary>
        /// One notification instance is reused while errors keep arriving and discarded when the
        /// error is cleared, so the next error starts with a new one.
        /// </summary>
        private ExceptionNotification _exceptionNotification = null;
        internal void SetErrorState(bool error, Exception ex, Action errorUIClosingAction)
        {
            // "IsNotIn" to make binding simpler in XAML
            IsNotInErrorState = !error;

            if (error)
            {
                // A second error while already in error reuses the existing notification and shows
                // the new exception in it.
                if (_exceptionNotification == null)
                    _exceptionNotification = new ExceptionNotification();

                // Besides the exception and the closing action, the notification gets
                // RetryLastSearch to repeat the search and IsSearchDone to learn whether a search
                // is still running.
                _exceptionNotification.ShowException(ex, errorUIClosingAction, RetryLastSearch, IsSearchDone);
            }
            else
            {
                _exceptionNotification = null;
            }

            // Raised in both branches so the view swaps between the notification and the results
            // control.
            FirePropertyChanged("MainControl");
        }

        private bool IsSearchDone()
        {
            return !IsSearching;
        }

        #endregion

        #region FilterControl & SupportsFiltering
        /// <summary>
        /// Each Supports flag below checks whether the provider exposes the matching view, and the
        /// paired Control property reads that view's control only when the flag is true; any
        /// failure enters error state and yields false or null.
        /// </summary>
        public bool SupportsFiltering
        {
            get
            {
                try
                {
                    return (null != ProviderWrapper.Provider.FilterView);
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return false;
                }
            }
        }

        public Control FilterControl
        {
            get
            {
                try
                {
                    // FilterView is read once for the check and again for the control, so both
                    // reads must succeed.
                    return SupportsFiltering ? ProviderWrapper.Provider.FilterView.Control : null;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return null;
                }
            }
        }
        #endregion

        #region FilterReset & SupportsFilterReset
        public bool SupportsFilterReset
        {
            get
            {
                try
                {
                    // Providers without a filter view report no reset support instead of throwing.
                    return SupportsFiltering ? ProviderWrapper.Provider.FilterView.SupportsFilterReset : false;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// No try block here: a failure propagates to the command router, and error state is turned
        /// off only after ApplyChanges returns.
        /// </summary>
        private void DoApplyFilterChanges(object o)
        {
            ProviderWrapper.Provider.FilterView.ApplyChanges(o);
            TurOffErrorState();
        }

        private void DoResetFilters(object o)
        {
            // Same pattern as applying changes: error state is cleared only if the reset
            // completes.
            ProviderWrapper.Provider.FilterView.ResetFilters();
            TurOffErrorState();
        }
        #endregion

        #region StatusControl & SupportsStatusDisplay
        public bool SupportsStatusDisplay
        {
            get
            {
                try
                {
                    return (null != ProviderWrapper.Provider.StatusView);
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return false;
                }
            }
        }

        public Control StatusControl
        {
            get
            {
                try
                {
                    // Returns null when the provider has no status view, so the status area can
                    // bind directly to it.
                    return SupportsStatusDisplay ? ProviderWrapper.Provider.StatusView.Control : null;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return null;
                }
            }
        }
        #endregion

        #region SupportsSearchSuggestions
        public bool SupportsSearchSuggestions
        {
            get
            {
                // Decided by the provider's type alone, with no call into the provider.
                return ProviderWrapper.Provider is ISearchSuggester;
            }
        }
        #endregion

        #region SupportsSavedSearches
        public bool SupportsSavedSearches
        {
            get
            {
                return ProviderWrapper.Provider is ISavedSearchSupport;
            }
        }

        public ProviderSavedSearchesViewModel SavedSearches { get; private set; }
        #endregion

        #region IsActive
        public bool IsActive
        {
            get
            {
                // Compares the application's active provider with this wrapper; nothing is stored
                // locally.
                return (Connect.Client.ClientApplication.Application.Instance.ProviderFramework.ActiveProvider == ProviderWrapper);
            }

            set
            {
                // The value is ignored; assigning only tells bindings to re-read the comparison
                // above.
                FirePropertyChanged("IsActive");
            }

        }

        #endregion

        #region IsEnabled
        public bool IsEnabled
        {
            get
            {
                // Reads the wrapper each time rather than a stored value.
                return ProviderWrapper.IsEnabled;
            }
            set
            {
                try
                {
                    try
                    {
                        if (value)
                        {
                            // Failures from enabling or disabling are shown in a message box, not
                            // through the error state used for provider calls.
                            Connect.Client.ClientApplication.Application.Instance.ProviderFramework.EnableProvider(ProviderWrapper);
                        }
                        else
                        {
                            Connect.Client.ClientApplication.Application.Instance.ProviderFramework.DisableProvider(ProviderWrapper);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Resources.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                finally
                {
                    // Done in a timer because there is a race condition in the Provider

                    // a) Disable: Call to disable the Control. When done, the control is not active and the disable done it's work.
                    // ... if FirePropertyChanged is called now then the non-active state is not synchronous to MVVM,
                    // ... because control in still in disabling phase.

                    // b) Enable: Call to enable control. Control is active (but will not paint anything yet) and the control has not done it's startup stuff.
                    // ... if FirePropertyChanged is called now, the bool with the active state is already true, with and the controllist will
                    // ... find the current provider, since it is the active one. But then it will start to load the content to the UI (automatically for explorer at least)
                    // ... but the current UI thread will still continue to hammer the same controllist and trigger another bunch of UI loading. 
                    // So one way or another is the ticker needed, that why it's done in then finally block

                    DispatcherTimer t = new DispatcherTimer();
                    // Days, hours, minutes, seconds: a one-second delay before the notification.
                    t.Interval = new TimeSpan(0, 0, 0, 1);
                    // Each assignment creates its own timer, so two quick assignments raise
                    // IsEnabled twice, about one second after each.
                    t.Tick += t_Tick;
                    t.IsEnabled = true;
                    t.Start(); 
                }
            }
        }

        /// <summary>
        /// Stops the timer on its first tick so each assignment produces exactly one delayed
        /// IsEnabled notification; any failure here is ignored.
        /// </summary>
        void t_Tick(object sender, EventArgs e)
        {
            try
            {
                DispatcherTimer timer = sender as DispatcherTimer;
                timer.Stop();
                timer.IsEnabled = false;

                FirePropertyChanged("IsEnabled");
            }
            catch
            {
            }
        }

        #endregion

        #region ViewOptionsControl & SupportsViewOptions
        public bool SupportsViewOptions
        {
            get
            {
                try
                {
                    // A change of this view is surfaced by the ViewOptionsView case in
                    // Provider_PropertyChanged.
                    return (null != ProviderWrapper.Provider.ViewOptionsView);
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return false;
                }
            }
        }

        public Control ViewOptionsControl
        {
            get
            {
                try
                {
                    return SupportsViewOptions ? ProviderWrapper.Provider.ViewOptionsView.Control : null;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return null;
                }
            }
        }
        #endregion

        #region AdministrationControl & SupportsAdministration
        public bool SupportsAdministration
        {
            get
            {
                try
                {
                    // The configuration view decides whether an administration control exists for
                    // this provider.
                    return (null != ProviderWrapper.Provider.ConfigurationView);
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return false;
                }
            }
        }

        public Control AdministrationControl
        {
            get
            {
                try
                {
                    return SupportsAdministration ? ProviderWrapper.Provider.ConfigurationView.Control : null;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return null;
                }
            }
        }
        #endregion
        #region NextViewOption

        /// <summary>
        /// Backs NextViewOptionCommand, so the command is available only while a view options view
        /// exists.
        /// </summary>
        public bool CanGoToNextViewOption(object o)
        {
            return SupportsViewOptions;
        }

        public void DoGoToNextViewOption(object o)
        {
            // Re-checked at execution because the view options view can disappear between the
            // can-execute check and the call.
            if (CanGoToNextViewOption(o))
            {
                ProviderWrapper.Provider.ViewOptionsView.NextOption();
            }
        }
        #endregion

        #region ProviderIcon
        public ImageSource ProviderIcon
        {
            get
            {
                try
                {
                    // Null is returned after a failure, so a bound image shows nothing while the
                    // error UI appears.
                    return ProviderWrapper.Provider.ProviderIcon;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return null;
                }
            }
        }
        #endregion

        public string Name
        {
            get
            {
                try
                {
                    return ProviderWrapper.Provider.Name;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    // When reading the name fails, the wrapper's Identifier is shown instead, so
                    // the label is not left empty.
                    return ProviderWrapper.Identifier;
                }
            }

            set
            {
                FirePropertyChanged("Name");
            }
        }

        public bool IsSearching
        {
            get
            {
                try
                {
                    // Queried live from the provider; the setter below only raises the
                    // notification.
                    return ProviderWrapper.Provider.IsSearching;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return false;
                }
            }
            set
            {
                FirePropertyChanged("IsSearching");
            }
        }

        /// <summary>
        /// Expost Provider.Breadcrumbs obserableCollection to outside users (for example the QueryBarControl)
        /// </summary>
        public ObservableCollection<IBreadcrumb> Breadcrumbs
        {
            // Returns the provider's own collection, so DoGoBack can edit it in place and bound
            // controls see those edits.
            get
            {
                try
                {
                    return ProviderWrapper.Provider.Breadcrumbs;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return null;
                }
            }
        }

        public IBreadcrumb CurrentBreadcrumb
        {
            get
            {
                try
                {
                    // The last breadcrumb is the current location; for [A, B, C] the result is C,
                    // and an empty list means the root.
                    return ((ProviderWrapper.Provider.Breadcrumbs.Count == 0)
                        ? null : ProviderWrapper.Provider.Breadcrumbs.Last());
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    return null;
                }
            }
            set
            {
                try
                {
                    // Null means the root, which matches what the getter returns for an empty
                    // path.
                    if (value == null)
                    {
                        ProviderWrapper.Provider.NavigateToRoot();
                    }
                    else
                    {
                        ProviderWrapper.Provider.NavigateTo(value);
                    }
                    // Error state is turned off only after navigation succeeds; a failure shows
                    // the error instead.
                    TurOffErrorState();
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                }
            }
        }

        public string CurrentSearchScopePromptString
        {
            get
            {
                // Starts empty so a failed read falls back to the default prompt below.
                string name = string.Empty;
                try
                {
                    name = ProviderWrapper.Provider.CurrentSearchScopeName;
                }
                catch (Exception ex)
                {
                    HandleProviderException(ex);
                    name = string.Empty;
                }
                
                // A scope with no name gives the plain default prompt; a named scope is placed
                // into the DefaultSearchTextWithName format.
                if (string.IsNullOrEmpty(name))
                {
                    name = Resources.Resources.DefaultSearchText;
                }
                else
                {
                    name = string.Format(Resources.Resources.DefaultSearchTextWithName, name);
                }
                return name;
            }
            set
            {
                FirePropertyChanged("CurrentSearchScopePromptString");
            }
        }

        #endregion

        #region ICommand implementations

        #region CommandRouter helper functions
        /// <summary>
        /// These stay null until SetupProviderConnections runs with an enabled wrapper.
        /// </summary>
        public ICommand GoUpCommand { get; private set; }
        public ICommand GoHomeCommand { get; private set; }
        public ICommand GoBackCommand { get; private set; }
        public ICommand DoSearchCommand { get; private set; }
        public ICommand CancelSearchCommand { get; private set; }

        public ICommand NextViewOptionCommand { get; private set; }
        public ICommand ApplyFilterChangesCommand { get; private set; }
        public ICommand ResetFiltersCommand { get; private set; }

        private bool CanExecuteTrue(object o)
        {
            return true;
        }

        #endregion

        #region GoUp
        /// <summary>
        /// Going up is allowed whenever any breadcrumb exists, including depth one, where DoGoUp
        /// goes to the root.
        /// </summary>
        private bool CanGoUp(object o)
        {
            try
            {
                return (null != CurrentBreadcrumb);
            }
            catch
            {
                return false;
            }
        }

        private void DoGoUp(object o)
        {
            if (CanGoUp(null))
            {
                // Example: for [A, B, C] the current breadcrumb C is at index 2, so the setter
                // navigates to B at index 1; with one breadcrumb the provider goes to root
                // instead.
                if (Breadcrumbs.Count > 1)
                {
                    // Normal code
                    int index = Breadcrumbs.IndexOf(CurrentBreadcrumb);
                    CurrentBreadcrumb = Breadcrumbs[index - 1];
                }
                else
                {
                    // Special case for View Favourite
                    ProviderWrapper.Provider.NavigateToRoot();
                }
                TurOffErrorState();
            }
        }
        #endregion

        #region GoHome

        private void DoGoHome(object o)
        {
            ProviderWrapper.Provider.NavigateToRoot();
            TurOffErrorState();
        }
        #endregion

        #region GoBack
        /// <summary>
        /// Exposes the back stack so it can be read or replaced from inside the assembly.
        /// </summary>
        internal Stack<SearchHistoryState> History
        {
            get { return _history; }
            set { _history = value; }
        }


        private bool CanGoBack(object o)
        {
            // Back is possible whenever any state has been pushed.
            return (0 != _history.Count);
        }

        /// <summary>
        /// Pops the saved state, makes it lastState so later recordings compare against it,
        /// restores its breadcrumbs into the provider's collection, then either repeats its search
        /// or navigates to its last breadcrumb, or to root when it has none.
        /// </summary>
        private void DoGoBack(object o)
        {
            if (CanGoBack(null))
            {
                lastState = _history.Pop();
                // The path is refilled before navigating, so CurrentBreadcrumb below returns the
                // saved state's last breadcrumb.
                Breadcrumbs.Clear();
                foreach (var breadcumb in lastState.Breadcrumbs)
                {
                    Breadcrumbs.Add(breadcumb);
                }

                // A saved search string takes priority over the saved path; navigation is used
                // only when the state had no search.
                if (string.IsNullOrEmpty(lastState.SearchString))
                {
                    if (Breadcrumbs.Count > 0)
                    {
                        ProviderWrapper.Provider.NavigateTo(CurrentBreadcrumb);
                    }
                    else
                    {
                        ProviderWrapper.Provider.NavigateToRoot();
                    }
                }
                else
                {   // do search
                    ProviderWrapper.Provider.DoSearch(lastState.SearchString);
                }
                TurOffErrorState();
            }
        }
        #endregion

        #region Search

        /// <summary>
        /// Also given to the error notification as its retry action.
        /// </summary>
        internal void RetryLastSearch()
        {
            DoSearch(ProviderWrapper.Provider.LastSearchString);
        }

        private void DoSearch(object o)
        {
            // The command parameter must be non-null; ToString on null throws before the provider
            // is called.
            string args = o.ToString();
            ProviderWrapper.Provider.DoSearch(args);
            TurOffErrorState();
        }

        private void DoCancelSearch(object o)
        {
            // While a search runs, cancel stops it; otherwise the current breadcrumb is assigned
            // to itself, which navigates there again, or to root when the path is empty.
            if (IsSearching)
            {
                ProviderWrapper.Provider.CancelSearch();
            }
            else
            {
                CurrentBreadcrumb = CurrentBreadcrumb;
            }
            // Runs in both cases so the box again shows the search string or the prompt.
            ResetSearchText();
        }

        #endregion

        #endregion

        #region SearchBox

        public string SearchString
        {
            get
            {
                // Always the provider's last search string; the setter only raises the change.
                return ProviderWrapper.Provider.LastSearchString;
            }
            set
            {
                FirePropertyChanged("SearchString");
            }
        }

        /// <summary>
        /// True after ClearSearchText and false after ResetSearchText; it decides whether the box
        /// text is forced empty.
        /// </summary>
        private bool m_clearedSearchText;

        /// <summary>
        /// This function will cause the SeeCommentsToUnderstand property to return string.Empty
        /// </summary>
        public void ClearSearchText()
        {
            m_clearedSearchText = true;

            // The value is ignored; the assignment only raises the notification.
            SeeCommentsToUnderstand = string.Empty;
        }

        /// <summary>
        /// Reset the search text to "Search current query.."
        /// </summary>
        private void ResetSearchText()
        {
            m_clearedSearchText = false;

            SeeCommentsToUnderstand = string.Empty;
        }

        /// <summary>
        /// This function is here so we can dynamically plugin the search text as needed,
        /// without having to access the provider when the user is entering his/her search text
        /// </summary>
        public string SeeCommentsToUnderstand
        {
            get
            {
                // Priority: a cleared box shows nothing, otherwise the last search string,
                // otherwise the scope prompt. Example: after ClearSearchText the result is empty
                // even if the last search was "abc"; after ResetSearchText the result is "abc".
                if (m_clearedSearchText)
                {
                    return string.Empty;
                }
                else if (!string.IsNullOrEmpty(SearchString))
                {
                    return SearchString;
                }
                else
                {
                    return CurrentSearchScopePromptString;
                }
            }
            private set
            {
                FirePropertyChanged("SeeCommentsToUnderstand");
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Refresh the current state by repeating the last search or navigation
        /// </summary>
        public void RefreshCurrentState()
        {
            // A non-empty search string means the visible state came from a search, so it is
            // repeated; otherwise the current location is reloaded, or the provider goes home when
            // there is no breadcrumb.
            if (!string.IsNullOrEmpty(SearchString))
            {
                RetryLastSearch();
            }
            else
            {
                if (CurrentBreadcrumb == null)
                {
                    DoGoHome(null);
                }
                else
                {
                    ProviderWrapper.Provider.NavigateTo(CurrentBreadcrumb);
                }
            }
        }

        #endregion

        /// <summary>
        /// Signature of RecordHistory, which the constructor wraps in this delegate and passes to
        /// EnableHistoryRecording.
        /// </summary>
        public delegate void RecordHistoryDelegate();
    }
}
