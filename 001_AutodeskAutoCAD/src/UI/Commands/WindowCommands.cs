/*
 * Commands for the file tab menus. Each acts on the tab passed as the command parameter, or else
 * on the tab whose data context is the element directly under the mouse. Each is enabled only
 * while the host allows document activation. Close and save do nothing when no tab is found, and
 * new ignores the tab.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.ViewModel.DocumentSwitch;

namespace Autodesk.AutoCAD.UI.Commands
{
    /// <summary>A file tab's command: it acts on the tab given, or else on the tab under the mouse.</summary>
    public abstract class WindowCommand : ICommand
    {
        /// <summary>
        /// Forwarded to WPF's CommandManager so that bound controls ask CanExecute again on each
        /// requery.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentActivationEnabled;
        }

        public void Execute(object parameter)
        {
            // A parameter that is not a WindowData, null included, is replaced by the tab under
            // the mouse, which may itself be null.
            Execute(parameter as WindowData ?? WindowUnderMouse());
        }

        protected abstract void Execute(WindowData window);

        private static WindowData WindowUnderMouse()
        {
            FrameworkElement element = Mouse.DirectlyOver as FrameworkElement;
            // Only an element whose DataContext is a tab's data counts; any other element gives
            // null.
            return element == null ? null : element.DataContext as WindowData;
        }
    }

    /// <summary>Closes the tab's drawing.</summary>
    public class CloseWindowCommand : WindowCommand
    {
        protected override void Execute(WindowData window)
        {
            if (window != null)
                window.Close();
        }
    }

    /// <summary>Saves the tab's drawing.</summary>
    public class SaveDocumentCommand : WindowCommand
    {
        protected override void Execute(WindowData window)
        {
            if (window != null)
                window.Save();
        }
    }

    /// <summary>Starts a new drawing (the host's QNEW).</summary>
    public class NewWindowCommand : WindowCommand
    {
        protected override void Execute(WindowData window)
        {
            // The trailing newline ends the command string. The tab is ignored, so this runs even
            // when none is found.
            Util.SendStringToExecute("_.QNEW\n", false, false, true);
        }
    }
}
