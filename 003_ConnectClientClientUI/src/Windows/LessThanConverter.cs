  /*
   * Reports whether an int source value is below the converter parameter. The parameter goes
   * through Convert.ToInt32, so a XAML string works: with parameter "5", value 3 gives true and
   * value 5 gives false. The source must be a boxed int, and converting back throws.
   */
  using System;
using System.Windows.Data;

namespace Connect.Client.ClientUI.Windows
{
    public class LessThanConverter : IValueConverter
    {
        public object Convert(object value,
                              Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            return ((int)value < System.Convert.ToInt32(parameter));
        }

        public object ConvertBack(object value,
                                  Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
