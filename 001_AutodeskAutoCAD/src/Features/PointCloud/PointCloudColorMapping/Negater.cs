/*
 * Binding converter that inverts a bool; null or non-bool input converts to false, and ConvertBack
 * inverts again.
 */
using System;
using System.Windows.Data;

namespace Autodesk.AutoCAD.Features.PointCloud.PointCloudColorMapping
{
  class Negater : IValueConverter
  {

    public object Convert(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
    {
      if (value == null || !(value is bool))
      {
        return false;
      }
      return !(bool)value;
    }

    public object ConvertBack(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
    {
      return !(bool)value;
    }
  }
}
