/*
 * Wraps a RichTextBox and exposes its FlowDocument as the bindable Document property. A new
 * incoming value replaces the box's document, with null becoming an empty document. Edits are
 * written back through SetValue on focus loss or on an explicit BringDocumentToSource call, but
 * only after TextChanged has fired.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace SellaVan.UI.Wpf.Views.HeaderFooter
{
    /// <summary>
    /// Interaction logic for RichTextBoxControl.xaml
    /// </summary>
    public partial class RichTextBoxControl
    {
        public static readonly DependencyProperty DocumentProperty = DependencyProperty.Register("Document", // we can access that in Binding (via Path) or in GetValue, SetValue
                                                                                                    typeof(FlowDocument), // Which type is registered (e.g. string)
                                                                                                    typeof(RichTextBoxControl), // our class
                                                                                                    new PropertyMetadata(OnDocumentChanged));

        private bool TextHasChanged { get; set; }

        public FlowDocument Document
        {
            get { return (FlowDocument)GetValue(DocumentProperty); }
            set { SetValue(DocumentProperty, value); }
        }

        public RichTextBoxControl()
        {
            InitializeComponent();
            richTextBox.TextChanged += (sender, e) => TextHasChanged = true;
            richTextBox.LostFocus += (sender, e) => BringDocumentToSource();
        }

        private static void OnDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var target = d as RichTextBoxControl;
            // Clearing the flag after the assignment means a freshly loaded document does not
            // count as edited.
            target.richTextBox.Document = e.NewValue != null ? (FlowDocument) e.NewValue : new FlowDocument();
            target.TextHasChanged = false;
        }

        public void BringDocumentToSource()
        {
            if (TextHasChanged)
            {
                // Writing the property lets the TwoWay binding update its source. When the stored
                // value actually differs, OnDocumentChanged runs and clears TextHasChanged.
                SetValue(DocumentProperty, richTextBox.Document);
                // The same document instance raises no change, so push it to the source explicitly.
                var bindingExpression = GetBindingExpression(DocumentProperty);
                if (bindingExpression != null)
                {
                    bindingExpression.UpdateSource();
                }
            }
        }
    }
}
