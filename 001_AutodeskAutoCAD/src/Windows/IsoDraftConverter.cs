/*
 * Converts a drafting-state short for display. A value of 0 becomes SNAPISOPAIR plus one, read
 * live, so SNAPISOPAIR 0 gives 1 and 2 gives 3. Any other value passes through unchanged, as does
 * every value sent back.
 */
using Autodesk.AutoCAD.Ribbon;
using System;
using System.Windows.Data;

namespace Autodesk.AutoCAD.Windows
{
    internal sealed class IsoDraftConverter : IValueConverter
    {
        private const short kOrthographicState = 0;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (isOrthograhphic(value))
            {
                return snapIsoPair2State(Util.GetSysVarSafely("SNAPISOPAIR", (short)0));
            }
            return value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        private short snapIsoPair2State(short snapIsoPair)
        {
            return snapIsoPair += 1;
        }
        private bool isOrthograhphic(object value)
        {
            // The value must be a boxed short, since the unboxing cast throws on any other type.
            short orthoReturnedState = (short)value;
            return orthoReturnedState == kOrthographicState;
        }
    }
}
