/*
 * Maps a bound bool to Visible when true and Collapsed when false.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Connect.Client.ClientContract.Controls
{
        public class BooleanToVisibilityConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {                
                // A null or non-bool value makes this unboxing cast throw.
                var isVisidble = (bool)value;
                if (isVisidble)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Converting back always throws, so only one-way bindings can use this converter.
                throw new NotSupportedException();
            }
        }
    }    
