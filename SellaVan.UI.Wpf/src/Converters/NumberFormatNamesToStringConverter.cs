/*
 * Shows a NumberFormatNames value as its name and parses text back into the enum, ignoring case.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using SellaVan.Common.Constants;

namespace SellaVan.UI.Wpf.Converters
{
    class NumberFormatNamesToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Enum.Parse also accepts numeric text and throws when nothing matches. A null value
            // throws before parsing.
            return (NumberFormatNames)Enum.Parse(typeof (NumberFormatNames), value.ToString(), true);
        }
    }
}
