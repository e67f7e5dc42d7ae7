using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.UserControls;
using Autodesk.AutoCAD.ViewModel.LayoutSwitch;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.ViewModel.DocumentSwitch
{
    /// <summary>
    /// The file tabs: a tab for each drawing open in the host, the active one, and the menu
    /// commands whose work waits until the menu has closed (save all, close the others).
    /// </summary>
    public class FileTabsData : INotifyPropertyChanged
    {
        private WindowData mPendingWindow;

        public event PropertyChangedEventHandler PropertyChanged;

        public FileTabsData()
        {
            TabsDropDownCollection = new ObservableCollection<WindowData>();
            MenuItems = new List<MenuItemData>
            {
                new MenuItemData("New", () => true, () => Util.SendStringToExecute("_.QNEW\n", false, false, true)),
                new MenuItemData("Save All", () => TabsDropDownCollection.Any(w => w.IsModified), SaveAll),
            };
            Application.DocumentManager.DocumentActivated += (sender, e) => Refresh();
            Application.DocumentManager.DocumentToBeDestroyed += (sender, e) =>
            {
                int index = TabsDropDownCollection.ToList().FindIndex(w => w.Document == e.Document);
                if (index >= 0)
                    TabsDropDownCollection.RemoveAt(index);
            };
            Refresh();
        }

        /// <summary>Set while the tab selection must not be passed to CurrentWindow or back.</summary>
        public static bool DisableCurrentWindowBinding { get; set; }

        public ObservableCollection<WindowData> TabsDropDownCollection { get; private set; }

        /// <summary>The menu of the strip (outside the tabs).</summary>
        public IList<MenuItemData> MenuItems { get; private set; }

        public bool IsOpen { get; set; }

        /// <summary>Set by Save All: the modified drawings are saved once the menu has closed.</summary>
        public bool SaveAllPending { get; set; }

        /// <summary>Set by Close All Other Drawings: the others are closed once the menu has closed.</summary>
        public WindowData WindowToBeRetained { get; set; }

        /// <summary>Whether the new tab button starts a new drawing (the host's NEWTAB).</summary>
        public short NEWTAB
        {
            get { return Util.GetSysVarSafely<short>("NEWTAB", 0); }
        }

        /// <summary>The width of the tabs, at most the room the strip has.</summary>
        public double TabsAreaWidth
        {
            get
            {
                double width = TabsDropDownCollection.Sum(w => DocumentSwitchControl.GetTabItemWidth(w.Title, false, w.IsIconView, w.IsModified));
                return Math.Min(width, DocumentSwitchControl.GetTotalAvailableTabSpace());
            }
        }

        /// <summary>The active drawing's tab; a tab chosen becomes active when ActivatePendingTab runs.</summary>
        public WindowData CurrentWindow
        {
            get { return TabsDropDownCollection.FirstOrDefault(w => w.Document == Application.DocumentManager.MdiActiveDocument); }
            set { mPendingWindow = value; }
        }

        /// <summary>Makes the drawing of the tab chosen last the active one, if the host lets it.</summary>
        public void ActivatePendingTab()
        {
            WindowData window = mPendingWindow;
            mPendingWindow = null;
            if (window != null && Application.DocumentManager.DocumentActivationEnabled && !window.Document.IsDisposed)
                Application.DocumentManager.MdiActiveDocument = window.Document;
        }

        public void SaveAll()
        {
            SaveAllPending = true;
        }

        public void CloseAllOtherDocuments(WindowData window)
        {
            WindowToBeRetained = window;
        }

        /// <summary>Adds a tab for each drawing opened since, in the order the host has them.</summary>
        private void Refresh()
        {
            foreach (Document document in Application.DocumentManager)
                if (!TabsDropDownCollection.Any(w => w.Document == document))
                    TabsDropDownCollection.Add(new DrawingWindowData(this, document));
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("CurrentWindow"));
                PropertyChanged(this, new PropertyChangedEventArgs("TabsAreaWidth"));
            }
        }
    }

    /// <summary>
    /// A file tab: the drawing, its name, whether it changed since saved, its menu. It is a
    /// dependency object, as the file tabs' thumbnail timer carries it.
    /// </summary>
    public class WindowData : DependencyObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        internal WindowData(FileTabsData owner, Document document)
        {
            Document = document;
            MenuItems = new List<MenuItemData>
            {
                new MenuItemData("Save", () => true, Save),
                new MenuItemData("Save All", () => owner.TabsDropDownCollection.Any(w => w.IsModified), owner.SaveAll),
                new MenuItemData("Close", () => true, Close),
                new MenuItemData("Close All Other Drawings", () => owner.TabsDropDownCollection.Count > 1, () => owner.CloseAllOtherDocuments(this)),
            };
        }

        public Document Document { get; private set; }

        /// <summary>The drawing's file name.</summary>
        public string Title
        {
            get { return Path.GetFileName(Document.Name); }
        }

        /// <summary>The drawing's full path.</summary>
        public string Text
        {
            get { return Document.Name; }
        }

        /// <summary>True when the drawing changed since it was saved (its DBMOD).</summary>
        public bool IsModified
        {
            get { return !Document.IsDisposed && Convert.ToInt16(((AcadDocument)Document.AcadDocument).GetVariable("DBMOD")) != 0; }
        }

        public bool IsIconView { get; set; }

        /// <summary>The drawing's icon and the image of its pin button in the overflow list (images of the host).</summary>
        public ImageSource Icon
        {
            get { return new BitmapImage(new Uri("pack://application:,,,/Resources/Default/Admin/icon_drawing.png")); }
        }

        public ImageSource LockIcon
        {
            get { return new BitmapImage(new Uri("pack://application:,,,/Resources/Default/Admin/icon_lock.png")); }
        }

        public virtual bool HasThumbnail
        {
            get { return false; }
        }

        /// <summary>The tab's menu (this tab).</summary>
        public WindowData ContextMenu
        {
            get { return this; }
        }

        public IList<MenuItemData> MenuItems { get; private set; }

        public bool IsOpen { get; set; }

        public virtual void CloseThumbnails(bool all)
        {
        }

        public void Save()
        {
            ((AcadDocument)Document.AcadDocument).Save();
        }

        /// <summary>Closes the drawing; a changed one is left to the host's CLOSE, which asks about saving.</summary>
        public void Close()
        {
            if (IsModified)
                Document.SendStringToExecute("_.CLOSE\n", true, false, true);
            else if (!Document.IsDisposed)
                Document.CloseAndDiscard();
        }
    }

    /// <summary>A drawing's tab, whose thumbnails show its layouts.</summary>
    public class DrawingWindowData : WindowData
    {
        internal DrawingWindowData(FileTabsData owner, Document document)
            : base(owner, document)
        {
            Thumbnails = new ObservableCollection<ThumbnailPreview>();
        }

        public ObservableCollection<ThumbnailPreview> Thumbnails { get; private set; }

        public bool IsTabThumbnailsOpen { get; private set; }

        public bool IsOverflowThumbnailsOpen { get; private set; }

        public override bool HasThumbnail
        {
            get { return !Document.IsDisposed; }
        }

        public void OpenTabThumbnails()
        {
            FillThumbnails();
            IsTabThumbnailsOpen = true;
            OnPropertyChanged("IsTabThumbnailsOpen");
        }

        public void OpenOverflowThumbnails()
        {
            FillThumbnails();
            IsOverflowThumbnailsOpen = true;
            OnPropertyChanged("IsOverflowThumbnailsOpen");
        }

        public override void CloseThumbnails(bool all)
        {
            IsTabThumbnailsOpen = false;
            IsOverflowThumbnailsOpen = IsOverflowThumbnailsOpen && !all;
            OnPropertyChanged("IsTabThumbnailsOpen");
            OnPropertyChanged("IsOverflowThumbnailsOpen");
        }

        private void FillThumbnails()
        {
            Thumbnails.Clear();
            using (Transaction tr = Document.Database.TransactionManager.StartTransaction())
            {
                foreach (Layout layout in LayoutTabsData.ReadLayouts(Document.Database, tr))
                    Thumbnails.Add(new ThumbnailPreview { Title = layout.LayoutName });
                tr.Commit();
            }
        }
    }

    /// <summary>A thumbnail of a drawing's layout, and how the mouse is over it.</summary>
    public class ThumbnailPreview : TabItemData
    {
        private bool mIsMouseOverOnPreview;

        public string Title { get; set; }

        public bool IsFirstOrLast { get; set; }

        public bool IsMouseOverOnPreview
        {
            get { return mIsMouseOverOnPreview; }
            set
            {
                mIsMouseOverOnPreview = value;
                OnPropertyChanged("IsMouseOverOnPreview");
            }
        }
    }

    /// <summary>An item of a file tab menu: its text and its command.</summary>
    public class MenuItemData
    {
        internal MenuItemData(string name, Func<bool> canExecute, Action execute)
        {
            Name = name;
            Command = new MenuCommand(canExecute, execute);
        }

        public string Name { get; private set; }

        public ICommand Command { get; private set; }

        private sealed class MenuCommand : ICommand
        {
            private readonly Func<bool> mCanExecute;
            private readonly Action mExecute;

            public MenuCommand(Func<bool> canExecute, Action execute)
            {
                mCanExecute = canExecute;
                mExecute = execute;
            }

            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public bool CanExecute(object parameter)
            {
                return mCanExecute();
            }

            public void Execute(object parameter)
            {
                if (CanExecute(parameter))
                    mExecute();
            }
        }
    }
}
