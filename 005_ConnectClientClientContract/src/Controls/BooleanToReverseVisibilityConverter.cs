/*
 * Maps a bool to its opposite visibility: true collapses the element and false shows it, while
 * converting back throws NotSupportedException.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Connect.Client.ClientContract.Controls
{
    public class BooleanToReverseVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws if value is null or not a bool, so the binding source must be a
            // non-null bool.
            bool inValue = (bool)value;
            if (inValue)
            {
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
