/*
 * Shows a menu item's children as a modal context menu at a given screen point. TrackPopupMenu
 * moves the child items into the window's PART_Menu, places the window at the point and runs
 * ShowDialog. When the window becomes visible, the menu opens above LayoutRoot. Closing the menu
 * closes the window, which ends the dialog. While a ribbon palette set exists, its
 * SuppressDisableRibbonInModal flag is held true for the dialog's lifetime and then restored.
 */
using System;
using System.Windows;

using System.Windows.Controls;
using Autodesk.AutoCAD.Ribbon;

namespace Autodesk.AutoCAD.StatusBar
{ 
    internal partial class ContextMenuHost : Window
    {
        public ContextMenuHost()
        {
            InitializeComponent();
            // Opening the menu waits for the window to become visible, which happens inside
            // ShowDialog in TrackPopupMenu.
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(ModalContextMenu_IsVisibleChanged);
        }

        void ModalContextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
                ShowMenu();
        }

        private void ShowMenu()
        {
            PART_Menu.PlacementTarget = LayoutRoot;
            PART_Menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;

            PART_Menu.IsOpen = true;
            this.Focus();

            // If the menu did not stay open, the window is closed so that ShowDialog returns
            // instead of leaving an empty modal window.
            if (PART_Menu.IsOpen == false)
                this.Close();    
        }

        /// <summary>
        /// Closing the window ends the modal ShowDialog loop in TrackPopupMenu.
        /// </summary>
        private void PART_Menu_Closed(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        internal static void TrackPopupMenu(System.Windows.Controls.MenuItem item, Point point)
        {
            ContextMenuHost menu = new ContextMenuHost();
            menu.Left = point.X;
            menu.Top = point.Y;

            // The children are copied out and removed from the source item before being added,
            // because a WPF element can have only one logical parent. The source item is left with
            // no children.
            object[] items = new object[item.Items.Count];
            item.Items.CopyTo(items, 0);
            item.Items.Clear();
            foreach (object m in items)
            {
                menu.PART_Menu.Items.Add(m);
            }

            if (RibbonServices.RibbonPaletteSet == null)
            {
                menu.ShowDialog();
                return;
            }

            // The previous value is restored in finally, so it comes back even if ShowDialog
            // throws.
            bool val = RibbonServices.RibbonPaletteSet.SuppressDisableRibbonInModal;
            try
            {
                RibbonServices.RibbonPaletteSet.SuppressDisableRibbonInModal = true;
                menu.ShowDialog();
            }
            catch (Exception)
            {
            }
            finally
            {
                RibbonServices.RibbonPaletteSet.SuppressDisableRibbonInModal = val;
            }
        }
    }
}
