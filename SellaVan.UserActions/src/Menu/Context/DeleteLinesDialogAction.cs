/*
 * Opens the delete-lines dialog with a view model built from the maximum line count passed to the
 * constructor; the dialog is shown each time Do runs.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	internal class DeleteLinesDialogAction : IDeleteLinesDialogAction
	{
		private readonly int maxDeleteLines;

		public DeleteLinesDialogAction(int maxDeleteLines)
		{
			this.maxDeleteLines = maxDeleteLines;
		}

		public void Do()
		{
			var model = FactoryLibrary.Factory<IViewModelFactory>().GetDeleteLines(maxDeleteLines);
			Program.Instance.UI.Dialogs.ShowDeleteLinesDialog(model);
		}
	}
}
