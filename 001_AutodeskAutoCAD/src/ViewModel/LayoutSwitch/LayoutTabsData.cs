using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Windows;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.ViewModel.LayoutSwitch
{
    /// <summary>
    /// The layout tabs of the active drawing: its layouts read from the drawing's layout
    /// dictionary in tab order, the current one (CTAB), the selected ones, renaming and reordering.
    /// </summary>
    public class LayoutTabsData : TabsData
    {
        private static string sLayoutPendingEdit = "";
        private static event EventHandler PendingEditChanged;
        private LayoutData mCurrentLayout;
        private LayoutData mPendingLayout;
        private double mAvailableWidth;

        public LayoutTabsData()
        {
            IsInitializing = true;
            TabsDropDownCollection = new ObservableCollection<LayoutData>();
            PendingEditChanged += (sender, e) =>
            {
                foreach (LayoutData layout in TabsDropDownCollection)
                    layout.NotifyTitleEditing();
            };
            Application.DocumentManager.DocumentActivated += (sender, e) => Refresh();
            Application.SystemVariableChanged += (sender, e) =>
            {
                if (e.Name == "CTAB")
                    Refresh();
            };
            Refresh();
            IsInitializing = false;
        }

        /// <summary>True while a layout tab strip is being filled for the first time.</summary>
        public static bool IsInitializing { get; private set; }

        /// <summary>The name of the layout whose tab is being renamed; empty when none is.</summary>
        public static string LayoutPendingEdit
        {
            get { return sLayoutPendingEdit; }
            set
            {
                sLayoutPendingEdit = value ?? "";
                if (PendingEditChanged != null)
                    PendingEditChanged(null, EventArgs.Empty);
            }
        }

        public ObservableCollection<LayoutData> TabsDropDownCollection { get; private set; }

        /// <summary>The drawing whose layouts are shown.</summary>
        public Document Doc { get; private set; }

        /// <summary>This host is no OEM product whose layouts are fixed.</summary>
        public bool IsOEMReadOnly
        {
            get { return false; }
        }

        /// <summary>Layouts can be switched while a drawing is open and no command runs.</summary>
        public bool CanLayoutSwitch
        {
            get { return Doc != null && !Doc.IsDisposed && Doc.Editor.IsQuiescent; }
        }

        /// <summary>When set, the next current layout becomes the only selected one.</summary>
        public bool ResetSelectionFlag { get; set; }

        /// <summary>When set, the next current layout is activated by ActivatePendingLayout.</summary>
        public bool MakeActivationPending { get; set; }

        /// <summary>A selected tab pressed without Ctrl or Shift: the release (or a drag) decides.</summary>
        public LayoutData ClickedSelectedTab { get; set; }

        /// <summary>The width the tabs have, from the control or its palette set.</summary>
        public double AvailableWidth
        {
            get { return mAvailableWidth; }
        }

        /// <summary>The layout shown; setting it activates it, or leaves that to ActivatePendingLayout.</summary>
        public LayoutData CurrentLayout
        {
            get { return mCurrentLayout; }
            set
            {
                if (value == null)
                    return;
                mCurrentLayout = value;
                if (ResetSelectionFlag)
                {
                    ResetSelection();
                    value.IsSelected = true;
                    ResetSelectionFlag = false;
                }
                mPendingLayout = value;
                if (!MakeActivationPending)
                    ActivatePendingLayout();
                OnPropertyChanged("CurrentLayout");
            }
        }

        /// <summary>Makes the pending layout the drawing's current layout (CTAB).</summary>
        public void ActivatePendingLayout()
        {
            MakeActivationPending = false;
            LayoutData layout = mPendingLayout;
            mPendingLayout = null;
            if (layout != null && CanLayoutSwitch && !layout.GlobalName.Equals(Util.GetSysVarSafely("CTAB", ""), StringComparison.OrdinalIgnoreCase))
                Application.SetSystemVariable("CTAB", layout.GlobalName);
        }

        public LayoutData FindLayoutWithGlobalName(string globalName)
        {
            return TabsDropDownCollection.FirstOrDefault(l => l.GlobalName.Equals(globalName, StringComparison.OrdinalIgnoreCase));
        }

        public void ResetSelection()
        {
            foreach (LayoutData layout in TabsDropDownCollection)
                layout.IsSelected = false;
        }

        /// <summary>Selects the tabs from one layout to the other, both included, in either direction.</summary>
        public void SelectBetween(LayoutData from, LayoutData to)
        {
            int first = TabsDropDownCollection.IndexOf(from);
            int last = TabsDropDownCollection.IndexOf(to);
            if (first < 0)
                first = last;
            for (int i = Math.Min(first, last); i >= 0 && i <= Math.Max(first, last); i++)
                TabsDropDownCollection[i].IsSelected = true;
        }

        /// <summary>Selects every paper-space layout.</summary>
        public void SelectAllLayouts()
        {
            foreach (LayoutData layout in TabsDropDownCollection)
                layout.IsSelected = layout.IsLayout;
        }

        /// <summary>Draws the layout's block as its preview.</summary>
        public void RefreshLayoutImage(LayoutData layoutData)
        {
            IntPtr hbitmap = Utils.GetBlockImage(layoutData.BlockId, 160, 120, Autodesk.AutoCAD.Colors.Color.FromRgb(255, 255, 255));
            if (hbitmap == IntPtr.Zero)
                return;
            layoutData.Preview = RibbonUtil.GetTransparentBitmapSourceFromHBitmap(hbitmap, System.Windows.Media.Colors.White);
            Win32.DeleteObject(hbitmap);
        }

        public void Layout_SizeChanged(System.Windows.Size size)
        {
            mAvailableWidth = size.Width;
            OnPropertyChanged("AvailableWidth");
        }

        public void LayoutPalleteSizeChanged(object sender, Autodesk.AutoCAD.Windows.PaletteSetSizeEventArgs e)
        {
            Layout_SizeChanged(new System.Windows.Size(e.Width, e.Height));
        }

        /// <summary>
        /// Renames the layout in the drawing after the checks of the UI's name dialogs (a name in
        /// use, empty, with characters not allowed, too long), each refused with its task dialog.
        /// </summary>
        public bool RenameLayout(LayoutData layout, string newName)
        {
            newName = (newName ?? "").Trim();
            if (newName == layout.GlobalName)
                return true;
            var values = new Dictionary<string, string> { { "ObjectName", "layout" } };
            string error = null;
            if (TabsDropDownCollection.Any(l => l != layout && l.GlobalName.Equals(newName, StringComparison.OrdinalIgnoreCase)))
            {
                values.Add("NewlyCreatedName", newName);
                error = AcadTaskDialogs.StandardDuplicateNameError;
            }
            else if (newName.Length == 0)
                error = AcadTaskDialogs.StandardInvalidNameEmptyName;
            else if (newName.IndexOfAny(new char[] { '<', '>', '/', '\\', '"', ':', ';', '?', '*', '|', ',', '=', '`' }) != -1)
                error = AcadTaskDialogs.StandardInvalidNameUnsupportedCharacters;
            else if (newName.Length > 255)
                error = AcadTaskDialogs.StandardInvalidNameTooLong;
            if (error != null)
            {
                values["FieldName"] = '"' + newName + '"';
                Autodesk.Windows.TaskDialog dialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), error, values);
                if (dialog != null)
                    dialog.Show(IntPtr.Zero);
                return false;
            }
            bool isCurrent = layout == CurrentLayout;
            WriteLayouts(new[] { layout }, l => l.LayoutName = newName);
            if (isCurrent)
                Application.SetSystemVariable("CTAB", newName);
            Refresh();
            return true;
        }

        /// <summary>Moves the layouts to the index (their new tab order), or has the host copy them there.</summary>
        protected override void OnDropTab(List<TabItemData> models, int dropIndex, bool isMove)
        {
            List<LayoutData> dragged = models.OfType<LayoutData>().Where(l => l.IsLayout && TabsDropDownCollection.Contains(l)).ToList();
            if (!isMove)
            {
                foreach (LayoutData layout in dragged)
                    Doc.SendStringToExecute("_.LAYOUT _Copy \"" + layout.GlobalName + "\" \n", false, false, true);
                return;
            }
            List<LayoutData> order = TabsDropDownCollection.ToList();
            int index = dropIndex - dragged.Count(l => order.IndexOf(l) < dropIndex);
            order.RemoveAll(l => dragged.Contains(l));
            order.InsertRange(Math.Max(1, Math.Min(index, order.Count)), dragged);
            WriteLayouts(order, l => l.TabOrder = order.FindIndex(d => d.LayoutId == l.ObjectId));
            Refresh();
        }

        /// <summary>Changes each layout in the drawing.</summary>
        private void WriteLayouts(IEnumerable<LayoutData> layouts, Action<Layout> change)
        {
            using (Transaction tr = Doc.Database.TransactionManager.StartTransaction())
            {
                foreach (LayoutData layout in layouts)
                    change((Layout)tr.GetObject(layout.LayoutId, OpenMode.ForWrite));
                tr.Commit();
            }
        }

        /// <summary>The layouts of the drawing in tab order (model space first).</summary>
        internal static List<Layout> ReadLayouts(Database db, Transaction tr)
        {
            var dictionary = (DBDictionary)tr.GetObject(db.LayoutDictionaryId, OpenMode.ForRead);
            var layouts = new List<Layout>();
            foreach (DBDictionaryEntry entry in dictionary)
                layouts.Add((Layout)tr.GetObject(entry.Value, OpenMode.ForRead));
            return layouts.OrderBy(l => l.TabOrder).ToList();
        }

        /// <summary>
        /// Reads the active drawing's layouts again, keeping the tabs (and their selection) of the
        /// layouts that are as they were, and finds the current one.
        /// </summary>
        private void Refresh()
        {
            Doc = Application.DocumentManager.MdiActiveDocument;
            var layouts = new List<LayoutData>();
            mCurrentLayout = null;
            if (Doc != null && !Doc.IsDisposed)
                using (Transaction tr = Doc.Database.TransactionManager.StartTransaction())
                {
                    foreach (Layout layout in ReadLayouts(Doc.Database, tr))
                        layouts.Add(TabsDropDownCollection.FirstOrDefault(l => l.LayoutId == layout.ObjectId && l.GlobalName == layout.LayoutName) ?? new LayoutData(this, layout.LayoutName, layout.ObjectId, layout.BlockTableRecordId));
                    tr.Commit();
                }
            if (!layouts.SequenceEqual(TabsDropDownCollection))
            {
                TabsDropDownCollection.Clear();
                foreach (LayoutData layout in layouts)
                    TabsDropDownCollection.Add(layout);
            }
            mCurrentLayout = FindLayoutWithGlobalName(Util.GetSysVarSafely("CTAB", "Model")) ?? TabsDropDownCollection.FirstOrDefault();
            if (mCurrentLayout != null)
                mCurrentLayout.IsSelected = true;
            OnPropertyChanged("CurrentLayout");
        }
    }

    /// <summary>A layout tab: the layout's name, whether it is a paper-space layout, its rename and preview.</summary>
    public class LayoutData : TabItemData
    {
        private readonly LayoutTabsData mOwner;
        private object mPreview;

        internal LayoutData(LayoutTabsData owner, string globalName, ObjectId layoutId, ObjectId blockId)
        {
            mOwner = owner;
            GlobalName = globalName;
            LayoutId = layoutId;
            BlockId = blockId;
        }

        /// <summary>The layout's name in the drawing.</summary>
        public string GlobalName { get; private set; }

        public ObjectId LayoutId { get; private set; }

        /// <summary>The block that holds the layout's entities.</summary>
        public ObjectId BlockId { get; private set; }

        /// <summary>The tab's text; a new text given while the tab is renamed renames the layout.</summary>
        public string Title
        {
            get { return GlobalName; }
            set
            {
                if (IsTitleEditing)
                    mOwner.RenameLayout(this, value);
                OnPropertyChanged("Title");
            }
        }

        /// <summary>Model space is no paper-space layout.</summary>
        public bool IsLayout
        {
            get { return !GlobalName.Equals("Model", StringComparison.OrdinalIgnoreCase); }
        }

        public bool IsEditable
        {
            get { return IsLayout && !mOwner.IsOEMReadOnly; }
        }

        public bool IsTitleEditing
        {
            get { return IsEditable && GlobalName == LayoutTabsData.LayoutPendingEdit; }
        }

        /// <summary>The preview image shown over the tab (RefreshLayoutImage).</summary>
        public object Preview
        {
            get { return mPreview; }
            set
            {
                mPreview = value;
                OnPropertyChanged("Preview");
            }
        }

        public override bool IsDraggable()
        {
            return IsLayout;
        }

        internal void NotifyTitleEditing()
        {
            OnPropertyChanged("IsTitleEditing");
        }
    }
}
