/*
 * Reusable window: setting ViewModel also replaces the data context. Both the close button and a
 * close request only hide the window, so the same instance can be shown again.
 */
using System.Windows;
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.References
{
    /// <summary>
    /// Логика взаимодействия для ReferencesView.xaml
    /// </summary>
    public partial class ReferencesView : DXWindow
    {
        private IReferencesViewModel viewModel;

        public IReferencesViewModel ViewModel
        {
            get { return viewModel; }
            set
            {
                viewModel = value;
                DataContext = viewModel;
            }
        }

        public ReferencesView(IReferencesViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            
            buttonClose.Click += (sender, e) => Hide();
            Closing += (sender, e) =>
                            {
                                // Cancelling the close keeps the window alive. Otherwise the
                                // hidden instance could not be reopened.
                                e.Cancel = true;
                                Hide();
                            };
        }
    }
}
