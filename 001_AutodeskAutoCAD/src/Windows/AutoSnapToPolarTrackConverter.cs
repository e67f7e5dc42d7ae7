/*
 * Binds the polar tracking bit (8) of AUTOSNAP to a boolean target. Convert tests that bit.
 * ConvertBack reads the current AUTOSNAP, sets or clears only that bit and returns the whole
 * short. It turns ORTHOMODE off whenever polar tracking ends up on.
 */
using Autodesk.AutoCAD.Ribbon;
using System;
using System.Windows.Data;

namespace Autodesk.AutoCAD.Windows
{
    internal sealed class AutoSnapToPolarTrackConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is short)
            {
                return ((short)value & PolarTracking) != 0;
            }
            
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                // Starting from the live value keeps the other bits intact: with AUTOSNAP 55 and
                // true the result is 63, and with 63 and false it is 55.
                short result = Autodesk.AutoCAD.Ribbon.Util.GetSysVarSafely("AUTOSNAP", (short)0);

                if ((bool)value)
                {
                    result = (short)(result | PolarTracking);
                }
                else
                {
                    result = (short) (result & ~PolarTracking);
                }

                if ((result & PolarTracking) != 0)
                {
                    Util.SetSysVarSafely("ORTHOMODE", (short)0);
                }

                return result;
            }
            return Binding.DoNothing;
        }

        private const short PolarTracking = (short)8;
    }
}
