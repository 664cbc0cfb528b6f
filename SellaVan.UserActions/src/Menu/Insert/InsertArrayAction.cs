/*
 * Opens the insert-array dialog, seeded with the active region of the active document's canvas.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    internal class InsertArrayAction : IInsertArrayAction
    {
		public void Do()
		{
			// With no active document there is no canvas to query, so Do returns without showing
			// anything.
			if (Program.Instance.Documents.ActiveDocument != null)
			{
				IArrayViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetArray(Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion);
				Program.Instance.UI.Dialogs.ShowInsertArrayView(viewModel);
			}
		}
    }
}
