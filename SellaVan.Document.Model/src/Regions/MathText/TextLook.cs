/*
 * Reads and writes character formatting for a text region's RichTextBox through the ILook
 * properties. Each getter asks the active TextRange for a formatting property and falls back to
 * the control's own value when the range reports no single value. Most setters go through
 * ApplyPropertyValue, which formats the range and then stores the whole FlowDocument in the
 * document translation under the region's LocalId. BackgroundColor bypasses both the range and the
 * translation. Superscript and Subscript change the baseline directly and then rely on the
 * FontSize setter to save it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Look;
using System.Linq;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Utils.TranslationAdapters;
using SellaVan.Common.Regions;

namespace SellaVan.Document.Model.Regions.MathText
{
    public class TextLook : ILook
    {
        #region helper functions
        private ITextRegion TextRegion { get; set; }
        private RichTextBox TextControl { get; set; }
        private IDocumentTranslation DocumentTranslation { get; set; }
        // If a part of a text is selected, then changes should only affect
        // the given selection. However if the region itself is selected,
        // formatting is applied to the complete text in this region.
        private TextRange TextRange
        {
            get
            {
                // Example: with three characters highlighted and the region not selected, only
                // those characters change; once the region itself is selected, the range spans the
                // whole document.
                if(TextRegion == null || !TextRegion.IsSelected)
                    return TextControl.Selection;
                else
                    return new TextRange(TextControl.Document.ContentStart, 
                                         TextControl.Document.ContentEnd);
            }
        }

        public TextLook(ITextRegion textRegion, IDocumentTranslation documentTranslation)
        {
            TextRegion = textRegion;
            // The `as` cast yields null when Content is not a RichTextBox, and every member here
            // dereferences TextControl.
            TextControl = textRegion.Content as RichTextBox;
            DocumentTranslation = documentTranslation;
        }
        #endregion
        #region implementation of ILook
        public FontFamily FontFamily
        {
            get
            {
                // GetPropertyValue returns UnsetValue when the range mixes values, for example
                // Arial and Calibri; the getter then reports the control's FontFamily instead.
                var fontFamily = TextRange.GetPropertyValue(TextElement.FontFamilyProperty);
                if (fontFamily == null || fontFamily.Equals(DependencyProperty.UnsetValue))
                    return TextControl.FontFamily;
                else
                    return (FontFamily)fontFamily;
            }
            set
            {
                ApplyPropertyValue(TextElement.FontFamilyProperty, value);
            }
        }

        public double FontSize
        {
            get
            {
                var fontSize = TextRange.GetPropertyValue(TextElement.FontSizeProperty);
                if (fontSize == null || fontSize.Equals(DependencyProperty.UnsetValue))
                    return TextControl.FontSize;
                else
                    return (double)fontSize;
            }
            set { ApplyPropertyValue(TextElement.FontSizeProperty, value); }
        }

        public FontStretch FontStretch
        {
            get
            {
                var fontStretch = TextRange.GetPropertyValue(TextElement.FontStretchProperty);
                if (fontStretch == null || fontStretch.Equals(DependencyProperty.UnsetValue))
                    return TextControl.FontStretch;
                else
                    return (FontStretch)fontStretch;
            }
            set { ApplyPropertyValue(TextElement.FontStretchProperty, value); }
        }

        public FontWeight FontWeight
        {
            get
            {
                var fontWeight = TextRange.GetPropertyValue(TextElement.FontWeightProperty);
                if (fontWeight == null || fontWeight.Equals(DependencyProperty.UnsetValue))
                    return TextControl.FontWeight;
                else
                    return (FontWeight)fontWeight;
            }
            set { ApplyPropertyValue(TextElement.FontWeightProperty, value); }
        }

        public FontStyle FontStyle
        {
            get
            {
                var fontStyle = TextRange.GetPropertyValue(TextElement.FontStyleProperty);
                if (fontStyle == null || fontStyle.Equals(DependencyProperty.UnsetValue))
                    return TextControl.FontStyle;
                else
                    return (FontStyle)fontStyle;
            }
            set
            {
                ApplyPropertyValue(TextElement.FontStyleProperty, value); 
            }
        }

        /// <summary>
        /// A range with mixed decorations returns UnsetValue, so the `as` cast gives null and the
        /// empty fallback collection makes the answer false.
        /// </summary>
        private bool IsDecorated(TextDecoration decoration)
        {
            var decorations = TextRange.GetPropertyValue(Inline.TextDecorationsProperty) as TextDecorationCollection
                              ?? new TextDecorationCollection();
            return decorations.Contains(decoration);
        }

        private void SetDecorated(TextDecoration decoration, bool value)
        {
            var decorations = TextRange.GetPropertyValue(Inline.TextDecorationsProperty) as TextDecorationCollection
                              ?? new TextDecorationCollection();
            // Changes go into a copy, so the collection read from the range is never modified in
            // place.
            var newDecorations = new TextDecorationCollection(decorations);

            if (value && !decorations.Contains(decoration))
            {
                newDecorations.Add(decoration);
            }

            if (!value && decorations.Contains(decoration))
            {
                newDecorations.Remove(decoration);
            }
            // The result replaces every decoration in the range. For example, if the range mixes
            // underline and strikethrough, the read falls back to an empty collection, and setting
            // Underline to true leaves only underline on the whole range.
            ApplyPropertyValue(Inline.TextDecorationsProperty, newDecorations);
        }


        public bool Underline
        {
            // TextDecorations.Underline is a collection, and First() takes the decoration it holds
            // so Contains and Remove can match it.
            get { return IsDecorated(TextDecorations.Underline.First()); }
            set { SetDecorated(TextDecorations.Underline.First(), value); }
        }

        public bool Strikeout
        {
            get { return IsDecorated(TextDecorations.Strikethrough.First()); }
            set { SetDecorated(TextDecorations.Strikethrough.First(), value); }
        }

        public bool Superscript
        {
            get
            {
                var alignment = TextRange.GetPropertyValue(Inline.BaselineAlignmentProperty);
                if (alignment == null)
                    return false;
                if (alignment.Equals(DependencyProperty.UnsetValue))
                    return false;
                return (BaselineAlignment)alignment == BaselineAlignment.Top;
            }
            set
            {
                // Clearing resets the alignment to Baseline, which also removes any subscript on
                // the range.
                var alignment = value ? BaselineAlignment.Top : BaselineAlignment.Baseline;
                // This call skips ApplyPropertyValue, so the translation is updated only by the
                // FontSize assignment on the next line; that assignment must come after this one.
                TextRange.ApplyPropertyValue(Inline.BaselineAlignmentProperty, alignment);
                // The size is derived from the control, not the range. A 16-point control gives 12
                // whether or not the text was already raised, so repeated sets don't shrink
                // further. Clearing restores 16 and drops any size set on the range.
                FontSize = value ? TextControl.FontSize * 0.75 : TextControl.FontSize;
            }
        }

        public bool Subscript
        {
            get
            {
                var alignment = TextRange.GetPropertyValue(Inline.BaselineAlignmentProperty);
                if (alignment == null)
                    return false;
                if (alignment.Equals(DependencyProperty.UnsetValue))
                    return false;
                // Superscript uses Top while subscript uses Subscript, so the two properties never
                // report true together.
                return (BaselineAlignment)alignment == BaselineAlignment.Subscript;
            }
            set
            {
                var alignment = value ? BaselineAlignment.Subscript : BaselineAlignment.Baseline;
                TextRange.ApplyPropertyValue(Inline.BaselineAlignmentProperty, alignment);
                FontSize = value ? TextControl.FontSize*0.75 : TextControl.FontSize;
            }
        }

        public Brush ForeColor
        {
            get
            {
                var color = TextRange.GetPropertyValue(TextBlock.ForegroundProperty);
                // As with the font getters, a range with mixed colours reports the control's
                // Foreground.
                if (color == null || color.Equals(DependencyProperty.UnsetValue))
                    return TextControl.Foreground;
                else
                    return (Brush)color;
            }
            set { ApplyPropertyValue(TextBlock.ForegroundProperty, value); }
        }

        public Brush BackgroundColor
        {
            // This colours the whole control regardless of the selection and is never written to
            // the document translation.
            get { return TextControl.Background; }
            set { TextControl.Background = value; }
        }
        #endregion

        private void ApplyPropertyValue(DependencyProperty formattingProperty, object value)
        {
            // TextRange is evaluated again on each call, so the target follows the current
            // selection state.
            TextRange.ApplyPropertyValue(formattingProperty, value);

            // The full document is saved after every single change, so each setter leaves the
            // translation in step with the control.
            FlowDocumentAdapter.SetTranslation(DocumentTranslation, TextRegion.LocalId, TextControl.Document);
        }
    }
}
