/*
 * Creates the control and loads its XAML-defined content; the class adds no layout or logic of its
 * own.
 */
using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    /// <summary>
    /// Interaction logic for UnknownOperationView.xaml
    /// </summary>
    public partial class UnknownOperationView : UserControl
    {
        public UnknownOperationView()
        {
            this.InitializeComponent();
        }
    }
}
