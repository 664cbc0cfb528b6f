/*
 * Adds or removes text decorations on a TextBlock. The look-based overload applies or removes the
 * underline and strikethrough decorations to match the look's two flags, so it also clears them
 * when a flag is off.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SellaVan.Common.Look;

namespace SellaVan.Document.Views.Regions.MathExpression.Helpers
{
    public static class MathExpressionDecoration
    {
        #region Look

        internal static void Decorate(TextBlock textControl, ILook look)
        {
            Decorate(textControl, TextDecorations.Underline, look.Underline ? DecorationOperation.Add : DecorationOperation.Remove);
            Decorate(textControl, TextDecorations.Strikethrough, look.Strikeout ? DecorationOperation.Add : DecorationOperation.Remove);
        }

        #endregion

        public static void Decorate(TextBlock text, IEnumerable<TextDecoration> decorationCollection, DecorationOperation operation)
        {
            foreach (var decoration in decorationCollection)
            {
                if (operation == DecorationOperation.Remove)
                {
                    // Removing needs no presence check. Adding checks Contains, so repeated calls
                    // do not stack duplicate decorations.
                    text.TextDecorations.Remove(decoration);
                }
                else if (operation == DecorationOperation.Add && !text.TextDecorations.Contains(decoration))
                {
                    text.TextDecorations.Add(decoration);
                }
            }
        }
    }
}
