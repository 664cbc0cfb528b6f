/*
 * Describes the millimeter drawing unit, pairing the Millimeters unit type with its localized
 * display text from the resources.
 */
using SellaVan.Common.Drawing;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.Drawing
{
    public class UnitMillimeter : DrawingUnit
    {
        public override DrawingUnitType Type
        {
            get
            {
                return DrawingUnitType.Millimeters;
            }
        }
        public override string Description
        {
            get
            {
                return Resources.DrawingUnitMillimeters;
            }
        }
    }
}
