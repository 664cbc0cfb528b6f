/*
 * Widens a bound int to decimal and narrows an edited decimal back to int.
 */
using System;

using System.Windows.Data;

namespace SellaVan.UI.Wpf.Converters
{
    [ValueConversion(typeof(int), typeof(decimal))]
    public class IntToDecimalConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int intValue = (int)value;
            return System.Convert.ToDecimal(intValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            decimal val = (decimal)value;
            // Rounds to the nearest integer with ties to even, so 2.5 gives 2 and 3.5 gives 4.
            // Values outside int's range throw OverflowException.
            return System.Convert.ToInt32(val);
        }

        #endregion
    }
}
