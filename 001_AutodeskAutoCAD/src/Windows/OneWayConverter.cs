/*
 * Gives bindings a one-way flow: the source value reaches the target unchanged, while edits on the
 * target never reach the source.
 */
using System;
using System.Windows.Data;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// Passes values through in one direction only
    /// </summary>
    internal sealed class OneWayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
