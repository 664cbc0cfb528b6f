/*
 * Turns a bound string into a FontFamily, returning one shared default-constructed family for a
 * null or empty string and otherwise parsing it with the standard FontFamilyConverter; converting
 * back always returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SellaVan.UI.Wpf.Converters
{
    /// <summary>
    ///     Converts a string (that should contain a valid value and failover representations) to a font family.
    /// </summary>
    [ValueConversion(typeof(string), typeof(FontFamily))]
    public class SafeFontFamilyConverter : IValueConverter
    {
        private static readonly FontFamily FallbackFontFamily = new FontFamily();
        private static readonly System.ComponentModel.TypeConverter DefaultConverter = new FontFamilyConverter();


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value makes this cast throw, while null passes and takes the fallback
            // below.
            String stringValue = (String)value;
            if(String.IsNullOrEmpty(stringValue))
            {
                return FallbackFontFamily;
            }
            return DefaultConverter.ConvertFromString(stringValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
