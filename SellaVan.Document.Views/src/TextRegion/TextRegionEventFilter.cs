/*
 * Turns low-level editing events of a text region view into application commands. The constructor
 * hooks four events of the view. The key handler records the key and the caret offset, and the
 * next layout pass compares the caret offset again, so a key pressed with no modifiers that left
 * the caret in place is passed on as a cross-cursor move. Text that becomes only line breaks
 * deletes regions, and a double click on a hyperlink run opens its link.
 */
namespace SellaVan.Document.Views.Regions.TextRegion
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;

    using SellaVan.Common.Commands;
    using SellaVan.Common.Commands.Factories;
    using SellaVan.Common.Regions.MathText;
    using SellaVan.Common.Utils;
    using SellaVan.Document.Views.Helpers;

    internal class TextRegionEventFilter
    {
        private ITextRegion textRegion;

        private RichTextBox richTextBox;
        
        #region Constructor
        /// <summary>
        /// The instance stays reachable through these subscriptions, since each handler delegate
        /// refers to it; no other reference to it is kept by the view.
        /// </summary>
        public TextRegionEventFilter(TextRegionView textRegion) 
        {
            this.textRegion = textRegion.Region;
            richTextBox = textRegion;
            richTextBox.LayoutUpdated += Content_LayoutUpdated;
            richTextBox.TextChanged += Content_TextChanged;
            richTextBox.PreviewKeyDown += Content_PreviewKeyDown;
            richTextBox.PreviewMouseLeftButtonDown += Content_PreviewMouseLeftButtonDown;
        }
        #endregion

        private FlowDocument Document
        {
            get
            {
                return richTextBox.Document;
            }
        }

        private Key? lastKey = null;
        private int lastOffset = 0;
        private void Content_LayoutUpdated(object sender, EventArgs e)
        {
            if (lastKey.HasValue && Keyboard.Modifiers == ModifierKeys.None)
            {
                // The offset from the caret back to the content start is only compared for
                // equality, so its sign does not matter; lastKey is cleared after this one check,
                // so each key press is tested once.
                int currentOffset = richTextBox.CaretPosition.GetOffsetToPosition(Document.ContentStart);
                if (currentOffset == lastOffset)
                {
                    PerformArrowKeys(lastKey.Value);
                }
                lastKey = null;
            }
        }

        private void Content_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textRange = new TextRange(Document.ContentStart, Document.ContentEnd);
            // Only carriage returns and line feeds are trimmed, so a space keeps the region, while
            // an empty or newline-only document deletes it.
            if (textRange.Text.Trim("\r\n".ToCharArray()) == string.Empty)
            {
                FactoryLibrary.Factory<IRegionCommandFactory>().DeleteRegions.Execute();
            }
        }

        private void Content_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source is Run && (e.Source as Run).Parent is Hyperlink && e.ClickCount == 2)
            {
                Uri navigateUri = ((e.Source as Run).Parent as Hyperlink).NavigateUri;

                FactoryLibrary.Factory<IHyperlinkCommandFactory>().OpenHyperlink.Execute(navigateUri);
            }
        }

        private void Content_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            lastKey = e.Key;
            lastOffset = richTextBox.CaretPosition.GetOffsetToPosition(Document.ContentStart);
        }

        private void PerformArrowKeys(Key key)
        {
            if (RegionConstants.ArrowKeysDirections.ContainsKey(key))
            {
                var direction = RegionConstants.ArrowKeysDirections[key];
                FactoryLibrary.Factory<ICrossCursorCommandFactory>().Move.Execute(direction);
            }
        }
    }
}
