using System;
using System.Windows.Data;
using Autodesk.Internal.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>
    /// A toggle button bound to a system variable: checked when IsChecked says so (by default a
    /// nonzero value). Clicking runs Macro rather than writing back; the variable then reports its
    /// new value itself.
    /// </summary>
    internal class SystemVariableToggleButtonConverter : IValueConverter
    {
        public string Macro { get; set; }

        protected virtual bool IsChecked(object value)
        {
            return value != null && System.Convert.ToInt32(value) != 0;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return IsChecked(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!string.IsNullOrEmpty(Macro))
            {
                RibbonUtil.SendStringToExecute(Macro, null, RibbonItemHost.Ribbon, true);
            }
            return Windows.Data.DataBindings.DoNothing;
        }
    }
}
