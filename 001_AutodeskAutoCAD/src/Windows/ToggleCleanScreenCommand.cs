using Autodesk.AutoCAD.Internal;
using System;
using System.Windows.Input;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// Toggles the clean screen command using the _XColon commands
    /// </summary>
    internal class ToggleCleanScreenCommand : ICommand
    {
        public ToggleCleanScreenCommand()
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

        /// <summary>
        /// Reads CLEANSCREENSTATE (0 if unreadable) and sends the opposite command, so a value of 1
        /// turns clean screen off and anything else turns it on.
        /// </summary>
        public void Execute(object parameter)
        {
            short cscreenstate = AutoCAD.Ribbon.Util.GetSysVarSafely("CLEANSCREENSTATE", (short)0);
            string cmdName = cscreenstate == 1 ? "_.CLEANSCREENOFF" : "_.CLEANSCREENON";
            AutoCAD.Ribbon.Util.SendStringToExecute(cmdName, false, false, false);
        }

        public event EventHandler CanExecuteChanged;
    }
}
