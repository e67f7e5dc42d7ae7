using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>
    /// The background colour of the ribbon for a colour theme (COLORTHEME: 0 dark, 1 light), on
    /// which the galleries' preview images are drawn.
    /// </summary>
    internal class ColorThemeConverter : IValueConverter
    {
        internal static readonly Color DarkBackground = Color.FromRgb(59, 68, 83);
        internal static readonly Color LightBackground = Color.FromRgb(245, 245, 245);

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // An unreadable value counts as the dark theme, the host's default.
            int theme;
            try
            {
                theme = System.Convert.ToInt32(value);
            }
            catch (Exception)
            {
                theme = 0;
            }
            return theme == 1 ? LightBackground : DarkBackground;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
