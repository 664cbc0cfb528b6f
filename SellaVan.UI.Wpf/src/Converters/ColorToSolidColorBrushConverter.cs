/*
 * Binding converter that turns a Color into a new SolidColorBrush of that colour, and a
 * SolidColorBrush back into its Color.
 */
using System;
using System.Windows.Data;

namespace SellaVan.UI.Wpf.Converters
{
    [ValueConversion(typeof(System.Windows.Media.Color), typeof(System.Windows.Media.Brush))]
    public class ColorToSolidColorBrushConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // These direct casts throw if the bound value is null or of another type. ConvertBack
            // accepts only a SolidColorBrush, not other Brush types.
            var color = (System.Windows.Media.Color)value;
            return new System.Windows.Media.SolidColorBrush(color);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var brush = (System.Windows.Media.SolidColorBrush)value;
            return brush.Color;
        }

        #endregion
    }
}
