/*
 * Describes the centimeter drawing unit, pairing the Centimeters unit type with its localized
 * display text from the resources.
 */
using SellaVan.Common.Drawing;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.Drawing
{
    public class UnitCentimeter : DrawingUnit
    {
        public override DrawingUnitType Type
        {
            get
            {
                return DrawingUnitType.Centimeters;
            }
        }

        public override string Description
        {
            get
            {
                return Resources.DrawingUnitCentimeters;
            }
        }
    }
}
