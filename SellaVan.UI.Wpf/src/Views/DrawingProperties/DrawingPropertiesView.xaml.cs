/*
 * Dialog for a drawing's name, viewport size and offset, unit and grid visibility, all bound to
 * the view model; closes after OK runs.
 */
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.DrawingProperties
{
    /// <summary>
    /// Interaction logic for DrawingPropertiesView.xaml
    /// </summary>
    public partial class DrawingPropertiesView: DXWindow
    {
        public DrawingPropertiesView(IDrawingPropertiesViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };
        }
    }
}
