/*
 * Measures the unwrapped width a rich text box's content needs. The content is copied into a
 * detached box inside a canvas and laid out at a very wide width, so lines don't wrap. The
 * rightmost character edge of every block end and every line break is taken as the widest line,
 * and the original document's left and right page padding is added.
 */
namespace SellaVan.Document.Views.Regions.TextRegion
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    /// <summary>
    /// TextRegion help class.
    /// </summary>
    internal static class TextRegionHelper
    {
        internal static double GetWidth(RichTextBox richTextBox)
        {
            // Create our own RichTextBox for calculating the desired width.
            RichTextBox clone = Clone(richTextBox);

            // Add the RichTextBox to an ad hoc container,
            // to avoid creating the display elements
            // which isn't needed for measuring the orginal RichTextBox.
            var container = new Canvas();
            container.Children.Add(clone);

            // Layout arrangement to update DesiredWidth
            clone.Width = 10000;
            container.Arrange(new Rect());

            // Get the longest paragraph,
            // i.e. the DesiredWidth of the document.
            var desiredWidth = 0.0;
            foreach (Block block in clone.Document.Blocks)
            {
                var width = GetWidth(block);
                if (width > desiredWidth)
                    desiredWidth = width;
            }

            // Example: blocks ending at 40 and 75, with padding 0.5 on each side, give 75 + 0.5 +
            // 0.5 = 76.
            return
                desiredWidth +
                richTextBox.Document.PagePadding.Left +
                richTextBox.Document.PagePadding.Right;
        }

        private static RichTextBox Clone(RichTextBox richTextBox)
        {
            TextRange range = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
            using (var stream = new MemoryStream())
            {
                range.Save(stream, DataFormats.Xaml);
                // The stream must be rewound after saving, otherwise loading would start at its
                // end and read no content.
                stream.Seek(0, SeekOrigin.Begin);
                var document = new FlowDocument();
                range = new TextRange(document.ContentStart, document.ContentEnd);
                range.Load(stream, DataFormats.Xaml);

                return new RichTextBox(document);
            }
        }

        private static double GetWidth(Block block)
        {
            // The block end's forward character edge marks where its last line ends, and each
            // LineBreak's backward edge marks the end of the line before it, so a paragraph with
            // several lines reports its longest one.
            var max = block.ContentEnd.GetCharacterRect(LogicalDirection.Forward).Right;

            var paragraph = block as Paragraph;
            if (paragraph != null)
            {
                var lineBreaks = new List<Inline>(from inline in paragraph.Inlines where inline is LineBreak select inline);
                foreach (var lineBreak in lineBreaks)
                {
                    var right = lineBreak.ContentStart.GetCharacterRect(LogicalDirection.Backward).Right;
                    if (right > max)
                    {
                        max = right;
                    }
                }
            }

            return max;
        }
    }
}
