/*
 * Converts between a selected text span and a WPF Hyperlink inside a text region, setting IsLocked
 * on the region while the flow document is edited. TextToHyperlink reuses the region's selected
 * hyperlink or wraps the range text in a new one. HyperlinkToText removes the hyperlink from the
 * start paragraph's inlines and writes its text back.
 */
using SellaVan.Common.Regions.MathText;
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.UserActions.Actions.Hyperlink.Helpers
{
    internal static class HyperlinkHelper
    {
        internal static System.Windows.Documents.Hyperlink TextToHyperlink(Uri navigateUri, ITextRegion textRegion,
                                        System.Windows.Documents.TextRange textRange)
        {
            textRegion.IsLocked = true;
            string text = textRange.Text;
            // The range is cleared only when a new hyperlink will be built, because the new Run
            // carries that text. With an existing hyperlink the range stays untouched.
            if (textRegion.SelectedHyperlink == default(System.Windows.Documents.Hyperlink))
            {
                textRange.Text = "";
            }
            var hyperlink = GetHyperlink(textRegion, textRange, text);
          
            // updating las NavigateUri
            hyperlink.NavigateUri = navigateUri;

            textRegion.IsLocked = false;
            return hyperlink;
        }

        internal static void HyperlinkToText(ITextRegion textRegion, TextRange textRange,
                                System.Windows.Documents.Hyperlink hyperlink)
        {
            textRegion.IsLocked = true;

            // Text is written back only if the hyperlink is found directly among that paragraph's
            // inlines.
            if (textRange.Start.Paragraph.Inlines.Remove(hyperlink))
            {
                textRange.Text = GetHyperlinkText(hyperlink);
            }

            textRegion.IsLocked = false;
        }

        internal static System.Windows.Documents.Hyperlink GetHyperlink(ITextRegion textRegion,
                                                        TextRange textRange, string text)
        {
            var hyperlink = textRegion.SelectedHyperlink;
            if (hyperlink == default(System.Windows.Documents.Hyperlink))
            {
                hyperlink = new System.Windows.Documents.Hyperlink(new Run(text), textRange.Start);
                hyperlink.ToolTip = Resources.MessageDoubleClick;
            }
            return hyperlink;
        }

        internal static string GetHyperlinkText(System.Windows.Documents.Hyperlink hyperlink)
        {
            return (hyperlink.Inlines.FirstInline as Run).Text;
        }
    }
}
