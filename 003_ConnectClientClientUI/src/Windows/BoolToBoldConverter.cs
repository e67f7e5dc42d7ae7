/*
 * Maps a bool to a font weight for bindings: true gives Bold and false gives Normal. The value is
 * unboxed directly, so a null or non-bool source throws. ConvertBack returns null, so the
 * converter only works toward the target.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Connect.Client.ClientUI.Windows
{
    public class BoolToBoldConverter : IValueConverter
    {
        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
                return FontWeights.Bold;
            return FontWeights.Normal;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
