/*
 * Converts lengths between drawing units and pixels by going through points. A unit becomes
 * points, points become 96-per-inch WPF pixels, and DPIHelper maps those to device pixels.
 * ConvertFrom runs the same chain backwards, and ConvertFromTo chains both steps to change one
 * unit into another.
 */
using SellaVan.Common.Drawing;
using SellaVan.Common.Utils.Printing;

namespace SellaVan.Common.Utils.Drawing
{
    public class DrawingUnitConverter
    {
        #region Constants

        private const double PointsPerInch = 72.0;        
        private const double PointsPerCm = 72.0 / 2.54;
        private const double PointsPerMm = PointsPerCm / 10.0;

        private const double WpfPixelsPerInch = 96;
        /// <summary>
        /// 96 / 72 gives 4/3 WPF pixels per point.
        /// </summary>
        private const double WpfPixelsPerPoints = DrawingUnitConverter.WpfPixelsPerInch / DrawingUnitConverter.PointsPerInch;
        #endregion

        public static double GetUnitSizeInPoints(DrawingUnitType unitType)
        {
            switch (unitType)
            {
                case DrawingUnitType.Inches:
                    return PointsPerInch;
                case DrawingUnitType.Centimeters:
                    return PointsPerCm;
                case DrawingUnitType.Millimeters:
                    return PointsPerMm;
            }

            // Any unit type not listed above falls back to millimeters.
            return PointsPerMm;
        }

        public static double ConvertTo(double valueInUnits, DrawingUnitType unitType)
        {
            // Zero is returned directly, without calling DPIHelper.
            if (valueInUnits == 0)
            {
                return 0;
            }

            // For example, 1 cm is 72 / 2.54 ≈ 28.35 points, and times 4/3 that is ≈ 37.80 WPF
            // pixels before the DPI step.
            double valueInWpfPixels = valueInUnits * GetUnitSizeInPoints(unitType) * WpfPixelsPerPoints;
            double valueInSystemPixels = DPIHelper.ConvertDIPixelsToPixels(valueInWpfPixels);

            return valueInSystemPixels;
        }

        public static double ConvertFrom(double valueInSystemPixels, DrawingUnitType unitType)
        {              
            if (valueInSystemPixels == 0)
            {
                return 0;
            }

            double valueInWpfPixels = DPIHelper.ConvertPixelsToDIPixels(valueInSystemPixels);
            double valueInUnits = valueInWpfPixels / GetUnitSizeInPoints(unitType) / WpfPixelsPerPoints;
               
            return valueInUnits;
        }

        public static double ConvertFromTo(DrawingUnitType unitTypeFrom, DrawingUnitType unitTypeTo, double unitValue)
        {
            double valueInSystemPixels = ConvertTo(unitValue, unitTypeFrom);
            double valueInUnits = ConvertFrom(valueInSystemPixels, unitTypeTo);

            return valueInUnits;
        }
    }
}
