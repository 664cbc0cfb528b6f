/*
 * Builds a styled TextBlock from a text description, taking the font, size, weight, stretch,
 * decorations and foreground from the data. The block is placed on a Canvas so that its measured
 * height ends at the transformed Y.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SellaVan.Common.Drawing;
using SellaVan.Common.Utils.Font;
using FontSizeConverter = SellaVan.Common.Utils.Font.FontSizeConverter;
using SellaVan.Document.Views.Regions.Drawing.Builder;

namespace SellaVan.Document.Views.Regions.Drawing.ShapeBuilders
{
    class TextBuilder : ShapeBuilder<IText>
    {
        public TextBuilder(IText data, DrawingHelper helper)
            : base(data, helper) { }

        protected override FrameworkElement GetInternal()
        {
            TextBlock tb = new TextBlock()
            {
                Inlines = { Data.Text },
                FontFamily = new FontFamily(Data.FontName),
                FontSize = FontSizeConverter.ConvertFontSizeToWpfFormat(Data.TextSize) / Helper.Scale(1),
                FontStyle = Data.TextStyle,
                FontWeight = Data.FontWeight,
                FontStretch = Data.FontStretch
            };

            // Underline and strikethrough are checked independently, so a block can carry both
            // decorations.
            if (Data.HasUnderlineEffect)
            {
                tb.TextDecorations.Add(new TextDecoration() {Location = TextDecorationLocation.Underline});
            }

            if (Data.HasStrikethroughEffect)
            {
                tb.TextDecorations.Add(new TextDecoration() { Location = TextDecorationLocation.Strikethrough });
            }

            TextBlock.SetForeground(tb, Data.Stroke);

            // The measurement uses the same size, family, style, weight and stretch as the block.
            // Its height is then subtracted from the top position, so Data.Y marks the bottom edge
            // of the text rather than its top.
            Size s = Helper.MeasureString(tb.Text, tb.FontSize, new Typeface(
                tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch));

            Canvas.SetLeft(tb, Data.X);
            Canvas.SetTop(tb, Helper.TransformY(Data.Y) - s.Height);

            return tb;
        }

    }
}
