/*
 * Shows a message's text and serves as an IMessageView by passing layout calls and the desired
 * size on to the control's own measure and arrange. Dragging the thumb moves the owning
 * CoreMessageAdorner by adding each drag delta to its Offset.
 */
namespace SellaVan.Document.Views.Messages.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using SellaVan.Common.Regions.Messages;

    /// <summary>
    /// Interaction logic for MessageView.xaml
    /// </summary>
    public partial class MessageView : UserControl, IMessageView
    {
        /// <summary>
        /// Only the drag handler reads this, so it must be set, by the constructor or directly,
        /// before any drag.
        /// </summary>
        internal CoreMessageAdorner Adorner { private get; set; }

        #region Implementation of IMessageView

        /// <summary>
        /// Write-only; the text goes straight into the text block.
        /// </summary>
        public string Message
        {
            set { this.textBlock.Text = value; }
        }

        /// <summary>
        /// Arranges the message
        /// </summary>
        /// <param name="d"></param>
        void IMessageView.Arrange(Rect d)
        {
            Arrange(d);
        }

        /// <summary>
        /// Measures the message
        /// </summary>
        /// <param name="d"></param>
        void IMessageView.Measure(Size d)
        {
            Measure(d);
        }

        /// <summary>
        /// Gets the message desired size
        /// </summary>
        Size IMessageView.DesiredSize
        {
            get { return DesiredSize; }
        }

        #endregion

        public MessageView()
        {
            InitializeComponent();
        }

        public MessageView(CoreMessageAdorner adorner)
        {
            this.Adorner = adorner;
            InitializeComponent();
        }

        private void MessageThumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            // Deltas accumulate; drags of (5, 0) then (0, 3) shift the offset by (5, 3).
            Adorner.Offset += new Vector(e.HorizontalChange, e.VerticalChange);
        }
    }
}
