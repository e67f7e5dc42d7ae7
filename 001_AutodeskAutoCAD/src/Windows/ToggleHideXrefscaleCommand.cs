/*
 * Flips HIDEXREFSCALES through its UI binding: 1 becomes 0, and any other value is raised by one,
 * so 0 becomes 1.
 */
using Autodesk.AutoCAD.ApplicationServices;
using System;
using System.Windows.Input;

namespace Autodesk.AutoCAD.Windows
{
    internal class ToggleHideXrefscaleCommand : ICommand
    {
        public ToggleHideXrefscaleCommand()
        {
            // Added this to remove the unneeded event warning
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged = null;
            }
        }
        
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            var data = Application.UIBindings.SystemVariables["HIDEXREFSCALES"];

            // Without a binding entry for the variable the command does nothing.
            if (null == data)
                return;

            // The binding's value must be a boxed short.
            short sysvar = (short)data.Value;

            data.Value = sysvar == 1 ? --sysvar : ++sysvar;
        }

        public event EventHandler CanExecuteChanged;
    }
}
