/*
 * Builds a fresh insert-lines view model and shows its dialog each time Do runs; the action takes
 * no input and keeps no state.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	internal class InsertLinesDialogAction : IInsertLinesDialogAction
	{
		public void Do()
		{
			var model = FactoryLibrary.Factory<IViewModelFactory>().GetInsertLines();
			Program.Instance.UI.Dialogs.ShowInsertLinesDialog(model);
		}
	}
}
