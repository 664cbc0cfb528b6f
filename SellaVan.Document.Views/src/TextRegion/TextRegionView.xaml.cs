/*
 * A rich text box that shows a text region and sizes itself to its content. A value-changed hook
 * pins its document's page padding to 0.5 on the left and right and 0 above and below, and the
 * hook moves to each new document assigned. Text changes outside initialization recompute the
 * width. Initialize stores the region and attaches the event filter that turns edits into
 * commands.
 */
namespace SellaVan.Document.Views.Regions.TextRegion
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;

    using SellaVan.Common.Regions;
    using SellaVan.Common.Regions.MathText;
    using SellaVan.Document.Views.Interfaces;

    /// <summary>
    /// Logic for TextRegion.
    /// </summary>
    public partial class TextRegionView : RichTextBox, IRegionView
    {
        #region Fields
        private static readonly System.ComponentModel.DependencyPropertyDescriptor DependencyPropertyPagePadding = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(FlowDocument.PagePaddingProperty, typeof(FlowDocument));
        private static readonly Thickness PagePaddingThickness = new Thickness(0.5, 0.0, 0.5, 0.0);

        /// <summary>
        /// True between BeginInit and EndInit, so text changes made while the control is being
        /// initialized don't trigger resizing.
        /// </summary>
        private bool init;
        #endregion

        #region Constructor
        public TextRegionView()
        {
            InitializeComponent();
            InitPagePadding();
        }
        #endregion

        #region Properties and indexers
        public new FlowDocument Document
        {
            get
            {
                return base.Document;
            }
            set
            {
                // The hook is removed from the old document first, so that document is no longer
                // forced back to the fixed padding once it is replaced.
                DependencyPropertyPagePadding.RemoveValueChanged(base.Document, PagePaddingChanged);
                base.Document = value;
                InitPagePadding();
            }
        }
        #endregion

        #region Public methods
        public void RecalculateSize()
        {
            // Padding is reset before measuring because GetWidth adds this document's left and
            // right padding, so the width is the content width plus 1.0.
            CheckAndResetPagePadding(Document);

            Width = TextRegionHelper.GetWidth(this);
        }
        #endregion

        #region Override methods
        public override void BeginInit()
        {
            base.BeginInit();
            init = true;
        }

        public override void EndInit()
        {
            base.EndInit();
            init = false;
        }
        #endregion

        #region Event handlings
        private void RichTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!init)
            {
                RecalculateSize();
            }
        }

        private void RichTextBoxSelectionChanged(object sender, RoutedEventArgs e)
        {
            // When the selection end lies outside any paragraph, it is pulled back one context
            // position so the selection ends inside content.
            if (Selection.End.Paragraph == null)
            {
                TextPointer end = Selection.End.GetNextContextPosition(LogicalDirection.Backward);
                Selection.Select(Selection.Start, end);
            }
        }
        #endregion

        #region Event UI handlings
        private void RichTextBoxPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Only Ctrl on its own blocks keyboard focus; Ctrl combined with Shift or Alt fails
            // this equality.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region IRegionView members

        public ITextRegion Region { get; set; }

        IRegion IRegionView.Region
        {
            get { return Region; }
        }

        public void Initialize(IRegion region)
        {
            // The cast throws if the region is not a text region; Region must be set before the
            // filter is created, because the filter's constructor reads it.
            Region = (ITextRegion)region;
            new TextRegionEventFilter(this);
        }
        #endregion

        #region Helpers
        private void InitPagePadding()
        {
            CheckAndResetPagePadding(Document);
            DependencyPropertyPagePadding.AddValueChanged(Document, PagePaddingChanged);
        }

        private static void PagePaddingChanged(object sender, System.EventArgs e)
        {
            CheckAndResetPagePadding(sender as FlowDocument);
        }

        private static void CheckAndResetPagePadding(FlowDocument document)
        {
            // Assigning only when the value differs stops recursion: the assignment fires
            // PagePaddingChanged again, which then finds the value equal and returns.
            if (!document.PagePadding.Equals(PagePaddingThickness))
            {
                document.PagePadding = PagePaddingThickness;
            }
        }
        #endregion
    }
}
