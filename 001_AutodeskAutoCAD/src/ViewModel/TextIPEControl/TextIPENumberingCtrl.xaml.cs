/*
 * Drives the auto-numbering context menu of the in-place text editor, switching between an undo
 * mode and a redo mode. IsRedo picks which items are shown. Every handler that changes it calls
 * refreshMenuItems, which reads the current TextEditor's numbering and auto-list flags to set
 * visibility, enabled state and the Stop/Enable header. IsStop records which label the stop item
 * carries and decides what the next click on it does.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.UI;
using Autodesk.AutoCAD.Windows;
using Visibility = System.Windows.Visibility;

namespace Autodesk.AutoCAD.ViewModel.TextIPEControl
{
    public partial class TextIPENumberingCtrl : UserControl
    {
        public TextIPENumberingCtrl()
        {
            InitializeComponent();
            IsStop = true; // start as a way to display "Stop" correctly
        }

        private bool IsRedo
        {
            get;
            set;
        }

        private bool IsStop
        {
            get;
            set;
        }

        /// <summary>
        /// Entry point for callers to choose the mode; it always returns true.
        /// </summary>
        public bool setMenuItemStatus(bool bIsRedo)
        {
            IsRedo = bIsRedo;
            refreshMenuItems();
            return true;
        }

        private void refreshMenuItems()
        {
            // The stop item is enabled in both modes whenever numbering is active.
            menuStop.IsEnabled = isNumberingEnabled();
            if (IsRedo)
            {
                menuStart.Visibility = Visibility.Collapsed;
                menuStart.IsEnabled = false;
                menuContinue.Visibility = Visibility.Collapsed;
                menuContinue.IsEnabled = false;
                menuUndo.Visibility = Visibility.Collapsed;
                menuUndo.IsEnabled = false;
                // Example: in redo mode with auto-list off, Redo is collapsed and disabled and the
                // stop item reads Enable; with auto-list and numbering both on, Redo is visible
                // and clickable and the item reads Stop.
                menuRedo.Visibility = isAutomaticEnabled() ? Visibility.Visible : Visibility.Collapsed;
                menuRedo.IsEnabled = isAutomaticEnabled() && isNumberingEnabled();
                stop_or_enable(isAutomaticEnabled());
            }
            else
            {
                // Undo mode
                menuRedo.Visibility = Visibility.Collapsed;
                menuRedo.IsEnabled = false;
                menuStart.Visibility = Visibility.Visible;
                menuStart.IsEnabled = isNumberingEnabled();
                menuContinue.Visibility = Visibility.Visible;
                menuContinue.IsEnabled = isNumberingEnabled();
                menuUndo.Visibility = Visibility.Visible;
                menuUndo.IsEnabled = isNumberingEnabled();
                stop_or_enable(true);
            }
        }


        /// <summary>
        /// Both flag readers cast InplaceTextEditor.Current directly to TextEditor, so an editor of
        /// that type must be active whenever the menu refreshes, or the cast throws.
        /// </summary>
        private bool isAutomaticEnabled()
        {
            return ((TextEditor)InplaceTextEditor.Current).AutoListEnabled;
        }

        private bool isNumberingEnabled()
        {
            return ((TextEditor)InplaceTextEditor.Current).NumberingEnabled;
        }

        private void MI_Start_Auto_Numbering_Click(object sender, RoutedEventArgs e)
        {
            TextIPEUtils.RestartAutoNumbering();
        }

        private void MI_Continue_Auto_Numbering_Click(object sender, RoutedEventArgs e)
        {
            TextIPEUtils.ContinueAutoNumbering();
        }

        private void stop_or_enable(bool is_stop)
        {
            IsStop = is_stop;
            menuStop.Header = ResxResource.GetString(is_stop ? "MI_STOP_AUTO_BN" : "MI_ENABLE_AUTO_BN");
        }

        private void MI_Undo_Auto_Numbering_Click(object sender, RoutedEventArgs e)
        {
            TextIPEUtils.UndoAutoNumbering();
            IsRedo = true;
            refreshMenuItems();
        }

        private void MI_Redo_Auto_Numbering_Click(object sender, RoutedEventArgs e)
        {
            TextIPEUtils.RedoAutoNumbering();
            IsRedo = false;
            refreshMenuItems();
        }

        private void MI_Stop_Auto_Bullets_and_Numbering_Click(object sender, RoutedEventArgs e)
        {
            // Stopping first relabels the item to Enable and turns auto-list off, then reuses the
            // Undo handler, which switches to redo mode and refreshes; that refresh recomputes the
            // label from the editor's auto-list flag. Enabling mirrors this through the Redo
            // handler and ends in undo mode, where the label is forced back to Stop.
            if (IsStop)
            {
                stop_or_enable(false);
                Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.InplaceTextEditor.IsAutoListEnabled = false;
                MI_Undo_Auto_Numbering_Click(sender, e);
            }
            else
            {
                stop_or_enable(true);
                Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.InplaceTextEditor.IsAutoListEnabled = true;
                MI_Redo_Auto_Numbering_Click(sender, e);
            }
        }
    }
}
