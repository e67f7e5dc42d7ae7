using System;
using System.Windows.Data;
using System.Globalization;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// Custom converter that changes a null or empty string value to a boolean value for enabling/disabling.
    /// </summary>
    public class StringToEnabledConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Enabled when the value's string form is non-empty, so any non-null object whose ToString
        /// is non-empty counts. Null and "" give false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && !String.IsNullOrEmpty(value.ToString()))
                return true;
            else
                return false;
        }

        /// <summary>
        /// One-way only, so binding back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
