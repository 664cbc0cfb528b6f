using System.Windows.Controls;
using SellaVan.Document.Views;
using SellaVan.Document.Views.Regions.MathExpression.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    /// <summary>
    /// Interaction logic for PlusWithLineBreakAreaLineView.xaml
    /// </summary>
    public partial class PlusWithLineBreakAreaLineView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the PlusWithLineBreakAreaLineView class.
        /// </summary>
        public PlusWithLineBreakAreaLineView()
        {
            this.InitializeComponent();
        }
    }
}
