/*
 * Opens the text box dialog for a new text box, turning on the assign-to-variable option in the
 * view model before the dialog is shown.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    internal class InsertTextBoxAction : IInsertTextBoxAction
    {
		public void Do()
		{
            ITextBoxViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetTextBox();
            viewModel.ShowAssignToVariable = true;
            Program.Instance.UI.Dialogs.ShowTextBoxView(viewModel);
		}
    }
}
