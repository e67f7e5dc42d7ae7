/*
 * Hosts the layout tab control in a palette set docked at the bottom of the main window, and shows
 * or hides it as documents, workspaces and the tab setting change. The constructor creates the
 * control hidden. Initialize must then be called to dock and size it, forward palette size changes
 * to the tab data, subscribe to document and workspace events, and read LAYOUTTAB. Every show or
 * hide request goes through ShowLayoutPaletteSet, which shows the palette only when the tab flag
 * is on and an active document exists.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Internal.Reactors;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.UI;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.UserControls;
using Autodesk.AutoCAD.ViewModel.DocumentSwitch;
using Autodesk.AutoCAD.Windows;
using System;
using System.Runtime.InteropServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.AutoCAD.ViewModel.LayoutSwitch
{
    public class LayoutSwitchPaletteSet : PaletteSet
    {
        private LayoutSwitchControl mLayoutSwitchControl;
        public LayoutSwitchControl LayoutControl { get { return mLayoutSwitchControl; } }

        /// <summary>
        /// Holds whether LAYOUTTAB equals 1. Initialize reads it once, and
        /// UpdateLayoutTabVisibility replaces it later.
        /// </summary>
        private bool ShowLayoutTabs { get; set; }
        
        internal LayoutSwitchPaletteSet()
            : base("LayoutSwitch", new Guid("7CB9B30F-217A-4CC2-B2CB-06EDF306892F"))
        {
            mLayoutSwitchControl = new LayoutSwitchControl();
            // Starts hidden; the ShowLayoutPaletteSet call at the end of Initialize decides the
            // first visible state.
            Visible = false;
        }
        internal void Initialize()
        {
            DockEnabled = DockSides.Bottom;
            Style = PaletteSetStyles.ShowPropertiesMenu | PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.ShowCloseButton;
            SetTheme((Internal.ActiveThemeColor.CurrentTheme == Internal.ColorThemeEnum.kDark));
            // The width is the main window's device-independent width minus STATUSLINEX, so a
            // width of 1600 with STATUSLINEX at 400 gives 1200. The height starts at 20.
            Size = new System.Drawing.Size((int)(Autodesk.AutoCAD.ApplicationServices.Core.Application.MainWindow.DeviceIndependentSize.Width - (double)Application.GetSystemVariable("STATUSLINEX")), 20);
            AddVisual("LayoutSwitch", LayoutControl, true);
            Dock = DockSides.Bottom;

            // If the control's DataContext is not a LayoutTabsData at this point, palette size
            // changes are never forwarded to the tab data.
            LayoutTabsData layoutTabsData = mLayoutSwitchControl.DataContext as LayoutTabsData;
            if (layoutTabsData != null)
                SizeChanged += layoutTabsData.LayoutPalleteSizeChanged;

            
            Application.DocumentManager.DocumentActivated += new DocumentCollectionEventHandler(DocumentManager_DocumentActivated);
            Application.DocumentManager.DocumentToBeDestroyed += new DocumentCollectionEventHandler(DocumentManager_DocumentToBeDestroyed);

            CuiEventManager.Instance().WorkspaceRestore += LayoutSwitchPaletteSet_WorkspaceRestore;
            ShowLayoutTabs = ((short)Application.GetSystemVariable("LAYOUTTAB") == 1) ? true : false;
            ShowLayoutPaletteSet(true);
        }

        private void LayoutSwitchPaletteSet_WorkspaceRestore(object sender, WorkspaceEventArgs e)
        {
            ShowLayoutPaletteSet(true);
        }

        public void SetTheme(bool isDark)
        {
            LayoutSwitchControl ctrl = LayoutControl;
        }

        public void ShowLayoutPaletteSet(bool bShow)
        {
            if (bShow && ShowLayoutTabs && (null != Application.DocumentManager.MdiActiveDocument))
            {
                // The height is the control's Height rounded up, so 22.4 becomes 23. The value 20
                // is kept only when the control is null.
                int newHeight = 20;
                if (LayoutControl != null)
                {
                    Visible = true;
                    LayoutControl.Visibility = System.Windows.Visibility.Visible;
                    newHeight = (int)Math.Ceiling(LayoutControl.Height);

                }
                Size = new System.Drawing.Size(Size.Width, newHeight);
                
            }
            else
            {
                Visible = false;
                if (LayoutControl != null)
                {
                    // Collapsing the WPF control as well as hiding the palette means it takes no
                    // layout space while hidden.
                    LayoutControl.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        public void UpdateLayoutTabVisibility(bool showtabs)
        {
            ShowLayoutTabs = showtabs;
            // With no active document, the new flag is still stored but the palette stays hidden
            // until a later show request.
            if (null == Application.DocumentManager.MdiActiveDocument)
            {
                ShowLayoutPaletteSet(false);
            }
            else
            {
                ShowLayoutPaletteSet(ShowLayoutTabs);
            }
        }

        private void DocumentManager_DocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            // SDI equal to 0 means multiple-document mode. A count of 1 means the document being
            // destroyed is the last one, so the palette hides before no document remains.
            bool isMdi = ((short)Application.GetSystemVariable("SDI") == 0);
            if (Application.DocumentManager.Count == 1 && isMdi && Visible) // Last document only
                ShowLayoutPaletteSet(false);
        }

        private void DocumentManager_DocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            // A non-null document still passes through the LAYOUTTAB flag check inside
            // ShowLayoutPaletteSet.
            if (null == e.Document) 
                ShowLayoutPaletteSet(false);
            else
                ShowLayoutPaletteSet(true);
        }

    }
}
