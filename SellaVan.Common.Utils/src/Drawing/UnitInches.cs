/*
 * Describes the inch drawing unit, pairing the Inches unit type with its localized display text
 * from the resources.
 */
using SellaVan.Common.Drawing;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.Drawing
{
    public class UnitInches : DrawingUnit
    {
        public override DrawingUnitType Type
        {
            get
            {
                return DrawingUnitType.Inches;
            }
        }
        public override string Description
        {
            get
            {
                return Resources.DrawingUnitInches;
            }
        }
    }
}
