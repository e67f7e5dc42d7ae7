using Autodesk.AutoCAD.ApplicationServices;
using System;
using System.Windows.Input;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// Performs a generic modal switch of the sysvar
    /// </summary>
    internal class ToggleButtonCommand : ICommand 
    {
        public ToggleButtonCommand()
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
        /// The parameter must be a boxed short. From the off state it sets the requested value, or
        /// the default on value when the request equals the off value; from any other state it
        /// always returns to SysvarOffValue.
        /// </summary>
        public void Execute(object parameter)
        {
            short sysvar = (short)parameter;

            var data = Application.UIBindings.SystemVariables[SysvarName];

            if (null == data)
                return;

            short state = (short)data.Value;

            short newValue = 0;
            if (state == SysvarOffValue)
            {
                if (sysvar == SysvarOffValue) //Is it the same?
                {
                    // The on value is 1 unless the off value is 1, in which case it is 0.
                    sysvar = (SysvarOffValue == 0) ? (short)1 : (short)0;//Turn it to SysvarOnValue
                }
                newValue = sysvar;
            }
            else //We must be in the On state
            {
                newValue = SysvarOffValue;
            }

            data.Value = newValue;
        }

        public string SysvarName { get; set; }

        public short SysvarOffValue { get; set; }

        public event EventHandler CanExecuteChanged;
    }
}
