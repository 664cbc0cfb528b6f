/*
 * Window for math expression display options, such as showing matrices as tables, bound to a view
 * model supplied by its creator and closed when that model reports its OK command ran.
 */
using SellaVan.Common.ViewModel.MathExpression;
using DevExpress.Xpf.Core;
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.MathExpression
{
    /// <summary>
    /// Interaction logic for MathExpressionPropertiesView.xaml
    /// </summary>
    public partial class MathExpressionPropertiesView : DXWindow
    {
        public MathExpressionPropertiesView(IMathExpressionPropertiesViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };
        }
    }
}
