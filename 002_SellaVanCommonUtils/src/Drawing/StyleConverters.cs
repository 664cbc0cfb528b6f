/*
 * Turn the text form of the drawing styles, as drawings store them, into their values.
 */
using System.ComponentModel;
using SellaVan.Common.Drawing;

namespace SellaVan.Common.Utils.Drawing
{
    public class ArrowheadStyleConverter : EnumConverter
    {
        public ArrowheadStyleConverter() : base(typeof(ArrowheadStyle))
        {
        }
    }

    public class LineStyleConverter : EnumConverter
    {
        public LineStyleConverter() : base(typeof(LineStyle))
        {
        }
    }
}
