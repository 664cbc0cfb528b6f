/*
 * Shows an integer count of hundredths of an inch as a decimal number of inches and converts
 * edited decimals back.
 */
using System;

using System.Windows.Data;

namespace SellaVan.UI.Wpf.Converters
{
    [ValueConversion(typeof (int), typeof (decimal))]
    public class HundredthsInchToDecimalConverter: IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int hInch = (int)value;
            // Decimal division keeps the result exact; for example, 250 becomes 2.5.
            return System.Convert.ToDecimal(hInch) / 100;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            decimal val = (decimal)value;
            // Multiplies by 100 and rounds ties to even, so 1.255 becomes 126 and 1.245 becomes
            // 124.
            return System.Convert.ToInt32(val*100);
        }

        #endregion
    }
}
