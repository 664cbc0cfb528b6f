/*
 * Maps a DrawingUnitType enum value to a unit object for WPF bindings, and maps a unit back to its
 * type. Convert creates a new UnitInches, UnitCentimeter or UnitMillimeter on each call.
 * ConvertBack reads the Type of the unit it is given.
 */
using System;
using System.Windows.Data;
using System.Diagnostics.Contracts;

using SellaVan.Common.Drawing;
using SellaVan.Common.Utils.Drawing;

namespace SellaVan.UI.Wpf.Converters
{
    [ValueConversion(typeof(DrawingUnitType), typeof(DrawingUnit))]
    public class UnitTypeDrawingUnitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-enum value makes this cast throw, so the binding source must supply a
            // DrawingUnitType.
            DrawingUnitType unitType = (DrawingUnitType)value;
            switch (unitType)
            {
                case DrawingUnitType.Inch:
                    return new UnitInches();
                case DrawingUnitType.Centimeter:
                    return new UnitCentimeter();
                case DrawingUnitType.Millimeter:
                    return new UnitMillimeter();
                default:
                    // Any value other than the three handled, including an undefined number cast
                    // to the enum, throws instead of returning a default unit.
                    throw new ArgumentException("Invalid Drawing Unit Type");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DrawingUnit unit = (DrawingUnit)value;
            // A null value gets past the cast and comes back as null instead of a unit type.
            if (unit != null)
            {
                return unit.Type;
            }

            return null;
        }
    }
}
