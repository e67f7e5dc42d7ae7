/*
 * Supplies WPF converters for ribbon bindings: percentage text, combining several booleans, hatch
 * island detection, visual style edge overhang, sun status, and flags that run a macro when
 * toggled. Most of them map a short system-variable value to a bool or a number. Several
 * ConvertBack methods do not hand a value back to the source. Instead they send a command string
 * through RibbonUtil.SendStringToExecute and return an unset or do-nothing marker, so the change
 * reaches the setting only through the executed command.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Autodesk.Internal.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    #region Common converters

    /// <summary>
    /// Formats a double as "N%" and parses it back. The last converted value is kept in a field so
    /// that a malformed edit reverts to it. For example, 50 becomes "50%", "75%" parses to 75, and
    /// "abc%" returns the last value shown.
    /// </summary>
    internal class DoubleToPercentConverter : IValueConverter
    {
        private double currentValue;

        #region IValueConverter Members

        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // The cast throws if the bound value is not a boxed double.
            currentValue = (double)value;
            return string.Format("{0}%", currentValue);
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            string s = value as string;
            if (s != null)
            {
                try
                {
                    // Only trailing percent signs are stripped. double.Parse here uses the current
                    // thread culture, not the culture argument of the binding.
                    s = s.TrimEnd('%');
                    double result = double.Parse(s);
                    return result;
                }
                catch (FormatException)
                {
                    return currentValue;
                }
            }
            // Input that is not a string is rejected with an exception rather than reverted.
            throw new ArgumentException();
        }

        #endregion
    }

    /// <summary>
    /// IValueConverter used to convert a list of boolean values to a single bool.
    /// Supported boolean operations are And, Or.
    /// Should be used only with OneWay bindings at call time.
    /// </summary>
    internal class MultiValueToBooleanConverter : IMultiValueConverter
    {
        public enum BooleanOperation { And, Or };
        public BooleanOperation Operation { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public MultiValueToBooleanConverter()
        {
            // And applies when Operation is not set in markup.
            this.Operation = BooleanOperation.And;
        }

        #region IMultiValueConverter Members

        /// <summary>
        /// A value counts as false when it is unset, null or false; any other non-bool value throws
        /// on the cast. And returns false at the first false value and Or returns true at the first
        /// true one. If the loop finishes, And gives true and Or gives false, so an empty array
        /// yields true for And and false for Or. A null array yields false for both.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return false;
            }
            for (int i = 0; i < values.Length; i++)
            {
                bool bValue = ((values[i] == DependencyProperty.UnsetValue) || 
                   (values[i] == null ) ||
                   !(bool)values[i]);
                if (bValue && (Operation == BooleanOperation.And)) 
                {
                   return false;
                }
                else if (!bValue && (Operation == BooleanOperation.Or))
                {
                   return true;
                }
            }
            return (Operation == BooleanOperation.And);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// Joins two shorts: values[0] is a flag for island detection and values[1] is the detection
    /// mode. Convert yields the mode when the flag is 1 and NoIsland otherwise, and ConvertBack
    /// splits a mode back into the pair.
    /// </summary>
    internal class HatchIslandDetectionModeConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The casts below also need both entries to be boxed shorts; other types throw
            // InvalidCastException.
            if (values == null || values.Length != 2)
            {
                throw new NotSupportedException();
            }

            short isNoIsland = (short)values[0];

            if (isNoIsland == 1)
            {
                return (short)values[1];
            }
            else
            {
                return (short)IslandDetectionMode.NoIsland;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                throw new NotSupportedException();
            }
            if (!(value is short))
            {
                throw new NotSupportedException();
            }

            object[] result = new object[2];
            // A source left as DoNothing keeps its current value, so choosing NoIsland clears only
            // the flag and leaves the stored mode as it was.
            result[0] = result[1] = Binding.DoNothing;

            short val = (short)value;
            if (val == (short)IslandDetectionMode.NoIsland)
            {
                result[0] = (short)0;
            }
            else if ((short)IslandDetectionMode.OuterIsland <= val && val <= (short)IslandDetectionMode.IgnoreIsland)
            {
                result[0] = (short)1;
                result[1] = (short)value;
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }


        #endregion
    }

    /// <summary>
    /// Treats VSEDGEOVERHANG as on when it is zero or positive. ConvertBack ignores the incoming
    /// bool and flips the sign of the variable's current value through a command. For example, 3
    /// becomes -3 and -3 becomes 3, so the magnitude is kept for the next time it is turned on.
    /// </summary>
    internal class VisualStyleEdgeOverhangToggleButtonConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            short val = (short)value;
            return val >= 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            short val = (short)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("VSEDGEOVERHANG");
            bool isHighlight = val >= 0;

            string strCmd = string.Format("_VSEDGEOVERHANG {0} ", ((isHighlight) ? (short)(-Math.Abs(val)) : Math.Abs(val)));
            RibbonUtil.SendStringToExecute(strCmd, null, RibbonItemHost.ApplicationMenu, true);
            // UnsetValue makes the binding skip updating the source; the new value arrives through
            // the command.
            return DependencyProperty.UnsetValue;
        }

        #endregion
    }

    /// <summary>
    /// The checked state comes from Util.IsSunStatusEnabled, whatever the bound value is.
    /// </summary>
    internal class SunStatusToggleButtonConverter : SystemVariableToggleButtonConverter
    {
        protected override bool IsChecked(object value)
        {
            return Util.IsSunStatusEnabled;
        }
    }
    #endregion

    #region Render tab converters

    /// <summary>
    /// Checked when the short value is nonzero, reversed when Invert is set. ConvertBack ignores
    /// the new state and only runs Macro when one is given.
    /// </summary>
    internal class ConstraintFormValueToBooleanConverter : IValueConverter
    {

        #region IValueConverter Members

        public bool Invert { get; set; }
        public string Macro { get; set; }

        /// <summary>
        /// XOR with Invert: a value of 0 gives false, or true when Invert is set; 5 gives true, or
        /// false with Invert.
        /// </summary>
        protected virtual bool IsChecked(object value)
        {
            short val = (short)value;
            bool result = (val != 0);
            return result ^ Invert;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return IsChecked(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!string.IsNullOrEmpty(Macro))
            {
                RibbonUtil.SendStringToExecute(Macro, null, RibbonItemHost.ApplicationMenu, true);
            }
            // DoNothing leaves the source unchanged, so applying the toggle is left to the macro.
            return Windows.Data.DataBindings.DoNothing;
        }

        #endregion
    }

    #endregion
}
