/*
 * Converts a Visibility into the floating-control icon: Visible yields the hover/active image, and
 * any other value, Collapsed or Hidden, yields the idle image.
 */
using System;
using Autodesk.Windows;
using System.Windows.Data;
using System.Windows;

namespace Autodesk.AutoCAD.ViewModel.TextIPEControl
{
    public class VisibilityMenuIconConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast requires a boxed Visibility; null or another type throws.
            if ((Visibility)value == Visibility.Visible)
                return new System.Windows.Media.Imaging.BitmapImage(new Uri(@"../../Resources/Images/floating control hover and active.png", UriKind.Relative));
            else 
                return new System.Windows.Media.Imaging.BitmapImage(new Uri(@"../../Resources/Images/floating control idle.png", UriKind.Relative));
        }

        /// <summary>
        /// Conversion is one-way; binding back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
