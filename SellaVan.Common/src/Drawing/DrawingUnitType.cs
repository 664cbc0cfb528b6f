/*
 * Drawing units; every name after Inch is an alias sharing the value of Mm, Cm or Inch.
 */
namespace SellaVan.Common.Drawing
{
    public enum DrawingUnitType
    {
        Mm,
        Cm,
        Inch,
        Millimeter = Mm,
        Centimeter = Cm,
        Millimeters = Mm,
        Centimeters = Cm,
        Inches = Inch,
        Metric = Mm
    }
}
