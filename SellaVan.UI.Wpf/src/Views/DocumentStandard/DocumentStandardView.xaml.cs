/*
 * Hosts the document standard panel, whose combo boxes are declared in markup, and hooks it to a
 * view model so the standard and language lists reload after a standard is removed.
 */
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.DocumentStandard
{
    /// <summary>
    /// Interaction logic for DocumentStandardView.xaml
    /// </summary>
    public partial class DocumentStandardView : UserControl
    {
        public DocumentStandardView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call adds another handler, so calling it twice for one view model reloads the lists
        /// twice per removal.
        /// </summary>
        internal void InitializeRemoveCommandExecuted(SellaVan.Common.ViewModel.IDocumentStandardViewModel viewModel)
        {
            viewModel.RemoveDocumentStandardCommandExecuted += (sender, e) =>
            {
                // Saving the binding, replacing it with an empty-path binding and then putting the
                // saved one back makes the combo box fetch its list again. The language list gets
                // the same treatment, and the translation group list is left unchanged.
                var standardBinding = System.Windows.Data.BindingOperations.GetBinding(comboDocumentStandard, DevExpress.Xpf.Editors.ComboBoxEdit.ItemsSourceProperty);
                comboDocumentStandard.SetBinding(DevExpress.Xpf.Editors.ComboBoxEdit.ItemsSourceProperty, string.Empty);
                comboDocumentStandard.SetBinding(DevExpress.Xpf.Editors.ComboBoxEdit.ItemsSourceProperty, standardBinding);

                var languageBinding = System.Windows.Data.BindingOperations.GetBinding(comboDocumentLanguage, DevExpress.Xpf.Editors.ComboBoxEdit.ItemsSourceProperty);
                comboDocumentLanguage.SetBinding(DevExpress.Xpf.Editors.ComboBoxEdit.ItemsSourceProperty, string.Empty);
                comboDocumentLanguage.SetBinding(DevExpress.Xpf.Editors.ComboBoxEdit.ItemsSourceProperty, languageBinding);
            };
        }
    }
}
