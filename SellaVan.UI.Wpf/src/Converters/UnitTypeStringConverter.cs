/*
 * Turns a DrawingUnitType into its localized display text from the shared resources, for one-way
 * WPF binding. ConvertBack returns null for every input, so a two-way binding gets no unit type
 * back from edited text.
 */
using System;
using System.Windows.Data;
using System.Diagnostics.Contracts;

using SellaVan.Common.Drawing;
using SellaVan.Common.Utils.Drawing;

namespace SellaVan.UI.Wpf.Converters
{
    [ValueConversion(typeof(DrawingUnitType), typeof(SellaVan.Common.Utils.Drawing.DrawingUnit))]
    public class UnitTypeStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-enum value makes this cast throw, so the binding source must supply a
            // DrawingUnitType.
            DrawingUnitType unitType = (DrawingUnitType)value;
            switch (unitType)
            {
                case DrawingUnitType.Inch:
                    return SellaVan.Common.Utils.Properties.Resources.DrawingUnitInch;
                case DrawingUnitType.Centimeter:
                    return SellaVan.Common.Utils.Properties.Resources.DrawingUnitCm;
                case DrawingUnitType.Millimeter:
                    return SellaVan.Common.Utils.Properties.Resources.DrawingUnitMm;
                default:
                    // Undefined enum values throw here instead of producing empty text.
                    throw new ArgumentException("Invalid Drawing Unit Type");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
