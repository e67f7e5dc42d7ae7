/*
 * Acts as a bindable value that starts a block insertion when set to a named value with a
 * non-empty name. It checks whether scale and rotation were given in the last insert, builds an
 * insert command that supplies scale 1 and rotation 0 for whichever was absent, sends the command
 * to the command line, and moves focus to the drawing view. The getter always returns null.
 */
using System;
using System.Windows;
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.AutoCAD.Ribbon
{
    class InsertBlockWorker : INotifyPropertyChanged
    {
        public object Value
        {
            get
            {
                return null;
            }
            set
            {
                // Values that are null or not an INamedValue are ignored, as are names that are
                // null or empty.
                INamedValue namedValue = value as INamedValue;
                if (namedValue != null)
                {
                    String blockName = namedValue.Name;
                    if (!String.IsNullOrEmpty(blockName))
                    {
                        bool scaleIsPresent = false;
                        bool rotateIsPresent = false;
                        // Both flags start false and are filled in by the call to report what the
                        // previous insert specified.
                        Autodesk.AutoCAD.Internal.Utils.GetLastInsertBlockData(ref scaleIsPresent, ref rotateIsPresent);
                        string command;
                        // Picks which defaults to append. For example, for block "Door" with
                        // neither flag set, the command ends with "_-INSERT Door", a newline, then
                        // "_Scale 1 _Rotate 0" and a newline; with both set, only the name line is
                        // sent.
                        if (scaleIsPresent && rotateIsPresent == true)
                        {
                            command = String.Format("\x03\x03_-INSERT {0}\n", blockName);
                        }
                        else if (scaleIsPresent)
                        {
                            command = String.Format("\x03\x03_-INSERT {0}\n_Rotate 0\n", blockName);
                        }
                        else if (rotateIsPresent)
                        {
                            command = String.Format("\x03\x03_-INSERT {0}\n_Scale 1\n", blockName);
                        }
                        else
                        {
                            command = String.Format("\x03\x03_-INSERT {0}\n_Scale 1 _Rotate 0\n", blockName);
                        }
                        Util.SendStringToExecute(command, false, true, true);
                        // Focus moves to the drawing view after the command has been queued.
                        Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
                    }
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged only when there is at least one handler.
        /// </summary>
        protected void Notify(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
