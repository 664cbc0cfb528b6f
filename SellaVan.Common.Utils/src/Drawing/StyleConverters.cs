/*
 * Turn the text form of the drawing styles, as drawings store them, into their values.
 */
using System.ComponentModel;
using System.Globalization;
using SellaVan.Common.Drawing;

namespace SellaVan.Common.Utils.Drawing
{
    public class ArrowheadStyleConverter : EnumConverter
    {
        public ArrowheadStyleConverter() : base(typeof(ArrowheadStyle))
        {
        }

        // A line without arrowheads stores an empty text.
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return (value as string) == string.Empty ? ArrowheadStyle.None : base.ConvertFrom(context, culture, value);
        }
    }

    public class LineStyleConverter : EnumConverter
    {
        public LineStyleConverter() : base(typeof(LineStyle))
        {
        }

        // A shape without a line style stores an empty text.
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return (value as string) == string.Empty ? LineStyle.Solid : base.ConvertFrom(context, culture, value);
        }
    }
}
