/*
 * Static helpers that build WPF elements for a print canvas: a black rectangle outline, a
 * borderless rich text box filled from RTF text, and a rectangle inflate that limits how far a
 * negative amount can shrink the rectangle.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Model.Services.Printing.Helpers
{
    internal static class PrintCanvasHelper
    {
        internal static UIElement GetFrameElement(Rect rect)
        {
            var path = new System.Windows.Shapes.Path
            {
                Stroke = Brushes.Black,
                Data = new RectangleGeometry
                {
                    Rect = rect,
                }
            };
            return path;
        }

        internal static UIElement GetRichTextBoxElement(string rtfText, Rect partRect)
         {
             var richTextBox = new RichTextBox
             {
                 Width = partRect.Width,
                 Height = partRect.Height,
                 BorderBrush = Brushes.Transparent
             };
             // A null or empty string skips loading and leaves the box with its default empty
             // document.
             if (!string.IsNullOrEmpty(rtfText))
             {
                 TextRange tr = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
                 // The RTF string is encoded as UTF-8 bytes so TextRange.Load can read it as an
                 // RTF stream; loading replaces the range's content.
                 using (var rtfMemoryStream = new MemoryStream(Encoding.UTF8.GetBytes(rtfText)))
                 {
                     tr.Load(rtfMemoryStream, DataFormats.Rtf);
                 }
             }
             return richTextBox;
         }

        /// <summary>
        /// A negative amount shrinks each side, so the total change is twice the amount; if that is
        /// more than the size, the amount is limited to half the size so the result collapses to
        /// zero at the centre. Example: width 10 and amount -8 gives 10 &lt; 16, so the amount
        /// becomes -5 and the new width is 0.
        /// </summary>
        internal static Rect InflateRect(Rect inputRect, double width, double height)
        {
            if (width < 0 && inputRect.Width < width * -2)
            {
                width = inputRect.Width / -2;
            }
            if (height < 0 && inputRect.Height < height * -2)
            {
                height = inputRect.Height / -2;
            }
            Rect inflateRect = Rect.Inflate(inputRect, width: width, height: height);
            return inflateRect;
        }
    }
}
