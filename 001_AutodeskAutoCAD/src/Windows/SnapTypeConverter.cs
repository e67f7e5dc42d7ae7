/*
 * Passes values through both ways, but each write back from the target first sets SNAPMODE to 1,
 * so picking a snap type also turns snapping on.
 */
using Autodesk.AutoCAD.Ribbon;
using System;
using System.Windows.Data;

namespace Autodesk.AutoCAD.Windows
{
    internal sealed class SnapTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Util.SetSysVarSafely("SNAPMODE", (short)1);
            return value;
        }
    }
}
