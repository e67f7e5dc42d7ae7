/*
 * Feeds radio buttons from a short system variable value. When the value equals SysvarOffValue,
 * the first conversion of the instance swaps it for the on value: 1 if SysvarOffValue is 0, and 0
 * otherwise. Later matching conversions return Binding.DoNothing, so the target keeps its
 * selection. Any other value passes through.
 */
using Autodesk.AutoCAD.Ribbon;
using System;
using System.Windows.Data;

namespace Autodesk.AutoCAD.Windows
{
    internal sealed class SelectedValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            short newValue = (short)value;

            // We cannot uncheck the radio buttons. 
            // Unless we are acting on SysvarOffValue
            if (newValue == SysvarOffValue)
            {
                if (mIsFirstSet)
                {
                    newValue = (0 == SysvarOffValue) ? (short)1 : (short)0; //Turn it to SysvarOnValue
                    mIsFirstSet = false;
                }
                else
                {
                    return Binding.DoNothing;
                }
            }
            mIsFirstSet = false;

            return newValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        public short SysvarOffValue { get; set; }
        private bool mIsFirstSet = true;
    }
}
