/*
 * Binding converter that returns true for any non-null value and false for null; converting back
 * is not supported and throws.
 */
using System;
using System.Windows.Data;

namespace FightsLandlordApp.Converters
{
    public class ObjectToBoolConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null) return true;
            else return false;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Two-way bindings through this converter fail when they write back.
            throw new NotSupportedException();
        }
        #endregion
    }
}
