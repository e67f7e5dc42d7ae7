/*
 * Provides small WPF binding helpers that connect UI controls to drawing state and system
 * variables. Several are IValueConverter classes that negate a bool, mark a Command as hidden,
 * turn a short sysvar into a bool and toggle it back, or write a polar angle and can also set a
 * bit in AUTOSNAP. Converters that are only meant for one-way use throw NotSupportedException from
 * ConvertBack. WorkspaceContextChecker is a bindable object that watches three sysvars, recomputes
 * whether the drawing is in model space, and raises one catch-all change event.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Internal.Windows;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.AutoCAD.ViewModel
{
    /// <summary>
    /// Converter that does a negation of a bool for data bindings
    /// </summary>
    class ReverseBooleanConverter : IValueConverter
    {
        /// <summary>
        /// The unboxing cast means a null or non-bool value throws instead of giving a fallback.
        /// </summary>
        public object Convert(object value, System.Type typeTarget, object param, System.Globalization.CultureInfo culture)
        {
            return (!(bool)value);
        }

        public object ConvertBack(object value, System.Type typeTarget, object param, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings are supported; if a two-way binding pushed a value back, this
            // exception would be raised.
            throw new System.NotSupportedException();
        }
    }

    class HiddenCommandConverter : IValueConverter
    {
        /// <summary>
        /// Changes the passed Command object itself, so every binding that shares that command sees
        /// Hidden set to true.
        /// </summary>
        public object Convert(object value, System.Type typeTarget, object synchFlag, System.Globalization.CultureInfo culture)
        {
            Autodesk.AutoCAD.Windows.Data.Command command = value as Autodesk.AutoCAD.Windows.Data.Command;
            if (command != null)
            {
                bool flag = true;
                if (synchFlag != null)
                {
                    // The parameter must be a string. A value that does not parse, such as "yes",
                    // makes TryParse set flag to false, while a null parameter leaves it true.
                    bool.TryParse((string)synchFlag, out flag);
                }
                command.Hidden = true;
                command.Synchronous = flag;
            }
            // Any value that is not a Command makes the as-cast yield null, and null is what gets
            // returned.
            return command;
        }

        public object ConvertBack(object value, System.Type typeTarget, object param, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    class SymmetricalSysvarToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Needs exactly a boxed short. A boxed int 1 fails the unbox and lands in the
                // catch, which returns false. For example, 3 gives true, and both 0 and -2 give
                // false.
                short sysValue = (short)value;
                return (sysValue > 0);
            }
            catch
            {
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The parameter is expected to be an array whose element 0 is the sysvar name and
                // element 1 a numeric string for the "on" value; any failure along the way falls
                // through to return 0.
                Array arr = (Array)parameter;

                string sysVar = (arr.GetValue(0) as string);
                short prefSetting = Int16.Parse(arr.GetValue(1) as string);

                short currentVal = (short)((Autodesk.AutoCAD.Windows.Data.SystemVariable)Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables[sysVar]).Value;
                // The incoming value is ignored and the live sysvar is toggled. For example, 0
                // with pref "2" gives 2, 5 gives -5, and -5 gives 5.
                if (currentVal == 0)
                {
                    // If the value is off, we need to turn on either what is in prefSetting or 1
                    currentVal = prefSetting;
                }
                else
                {
                    // If the value is on, we need to turn it off by making it negative
                    currentVal *= -1;
                }
                return currentVal;
            }
            catch
            {
            }

            return 0;
        }
    }

	/// <summary>
	/// Determine if we are in model space, paper space, etc
	/// </summary>
	class WorkspaceContextChecker : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Determines if we are in model space
		/// </summary>
        public bool IsModelSpace { get; private set; }

		/// <summary>
		/// Determines if we are in paper space
		/// </summary>
		public bool IsPaperSpace { get { return !IsModelSpace; } }

		/// <summary>
		/// Determines if the 3D pane item should come up
		/// </summary>
		public bool Enable3DPaneItems
		{
			get
			{
                // True only when Utils.IsFlagOn(203u, true) reports on and the drawing is in model
                // space.
                if (!Autodesk.AutoCAD.Internal.Utils.IsFlagOn(203u, true))
                    return false;
                else
                    return IsModelSpace;
			}
		}

        /// <summary>
        /// Any of the three sysvars that cannot be found is skipped. The final direct call sets
        /// IsModelSpace before any binding reads it.
        /// </summary>
        public WorkspaceContextChecker()
		{
			// Listen for various sysvars, which may indicate a switch between modes
			SystemVariable sysVar = Application.UIBindings.SystemVariables["WSCURRENT"];
            if (sysVar != null)
                sysVar.PropertyChanged += OnSysvarChanged;

            sysVar = Application.UIBindings.SystemVariables["CVPORT"];
            if (sysVar != null)
			    sysVar.PropertyChanged += OnSysvarChanged;

            sysVar = Application.UIBindings.SystemVariables["TILEMODE"];
            if (sysVar != null)
                sysVar.PropertyChanged += OnSysvarChanged;

			// Trigger a check for a valid state
			OnSysvarChanged(null, null);
		}

        private void OnSysvarChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The value is recomputed from Ribbon.Util whatever the sender is, so passing null for
            // sender and e, as the constructor does, is fine.
            this.IsModelSpace = !Ribbon.Util.IsInPaperSpace;

            // Single notification that anything has changed
            if (PropertyChanged != null)
            {
                // A null property name tells WPF that every property may have changed, so
                // IsPaperSpace, Enable3DPaneItems and IsViewportContext are all re-read from this
                // one event.
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(null));
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public bool IsViewportContext
        {
            get
            {
                // Read live on each get. With no document manager, no active document or no
                // database the result is false; otherwise it is true only when TileMode is off.
                if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager == null ||
                    null == Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument)
                {
                    return false;
                }
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                if (db == null)
                {
                    return false;
                }
                return db.TileMode ? false : true;
            }
        }
	}

    class PolarAngleSysvarConverter : IValueConverter
    {
        /// <summary>
        /// Bit mask that is OR'd into AUTOSNAP when automatic turn-on is enabled.
        /// </summary>
        private const short PolarTracking = 8;

        public bool AutoTurnOnPolarTracking
        {
            get;
            set;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not doubles are ignored and nothing is written.
            if (value is double)
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable("POLARANG", (double)value);
                if (AutoTurnOnPolarTracking)
                {
                    // Reads AUTOSNAP with 0 as the fallback. For example, 7 becomes 15, and 63
                    // already has bit 8 set so it stays 63, though it is written back anyway.
                    short snapVal = Ribbon.Util.GetSysVarSafely<short>("AUTOSNAP", 0);
                    snapVal |= PolarTracking;
                    Ribbon.Util.SetSysVarSafely("AUTOSNAP", snapVal);
                }
            }
            // DoNothing stops the binding from updating its source, because the sysvar writes
            // above already apply the value.
            return Binding.DoNothing;
        }
    }
}
