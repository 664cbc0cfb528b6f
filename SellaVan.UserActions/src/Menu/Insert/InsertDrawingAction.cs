/*
 * Opens the drawing properties dialog for a new drawing, using the parameterless
 * GetDrawingProperties overload rather than passing an existing region.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    internal class InsertDrawingAction : IInsertDrawingAction
    {
		public void Do()
		{
            IDrawingPropertiesViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetDrawingProperties();
			Program.Instance.UI.Dialogs.ShowDrawingPropertiesView(viewModel);
		}
    }
}
