/*
 * Binding converter that treats a value as a flag. Null means hidden or false, a bool passes
 * through (mapped to Visible or Collapsed for Visibility targets), and any other object means
 * visible or true.
 */
using System.Windows;
using System.Windows.Data;
using System;

namespace Autodesk.AutoCAD.Features.PointCloud.PointCloudColorMapping
{
  class NullConverter : IValueConverter
  {

    public object Convert(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
    {
      if (targetType == typeof(Visibility))
      {
        if (value == null)
        {
          return Visibility.Collapsed;
        }
        if (value is bool)
        {
          return (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }
        return Visibility.Visible;
      }
      else {
        if (value == null)
        {
          return false;
        }
        if (value is bool)
        {
          return value;
        }
        return true;
      }
    }
    public object ConvertBack(object value, Type targetType, object parameter,
                          System.Globalization.CultureInfo culture)
    {
      // Only one-way use works; any binding that writes back through this converter throws.
      throw new NotImplementedException();
    }
  }
}
