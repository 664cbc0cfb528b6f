/*
 * Converts a bound double to decimal for editing or display, and converts it back to double.
 */
using System;

namespace SellaVan.UI.Wpf.Converters
{
    using System.Windows.Data;
    using System;

    [ValueConversion(typeof(double), typeof(decimal))]
    public class DoubleToDecimalConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = (double)value;

            // Convert.ToDecimal throws OverflowException for NaN, for infinities and for values
            // beyond decimal's range.
            return System.Convert.ToDecimal(val);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = (decimal)value;
            return System.Convert.ToDouble(val);
        }

        #endregion
    }
}
