/*
 * Toggles an IsoDraft state between 0 and a chosen value. From any non-zero state it goes to 0,
 * and from 0 it goes to the command parameter when that is 1, 2 or 3. For example, state 0 with
 * parameter 2 gives 2 and a second run gives 0; parameter 5 leaves 0.
 */
using Autodesk.AutoCAD.Windows.Data;
using System;
using System.Windows.Input;

namespace Autodesk.AutoCAD.Windows
{
    internal class IsoDraftToggleCommand : ICommand
    {
        private const short kOrthographicState = 0;
        
        public IsoDraftToggleCommand()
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
            if (mCurrentState.State != kOrthographicState)
            {
                mCurrentState.State = kOrthographicState;
            }
            else
            {
                // The parameter must be a boxed short.
                short isoNDraft = (short)parameter;
                if (!isInputValid(isoNDraft))
                {
                    return;
                }
                mCurrentState.State = isoNDraft;
            }
        }
        private bool isInputValid(short inputState)
        {
            return (kOrthographicState < inputState) && (inputState < 4);
        }
        public event EventHandler CanExecuteChanged;
        private IsoDraft mCurrentState = new IsoDraft();
    }
}
