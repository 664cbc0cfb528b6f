using System.Windows;
using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    /// <summary>
    /// Interaction logic for XorAreaView.xaml
    /// </summary>
    public partial class XorAreaView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the XorAreaView class.
        /// </summary>
        public XorAreaView()
        {
            this.InitializeComponent();
        }
    }
}
