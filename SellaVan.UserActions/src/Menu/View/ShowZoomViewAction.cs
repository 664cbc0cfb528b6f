/*
 * Opens the zoom dialog starting from the current zoom. Do reads ZoomPercent from the active
 * document's canvas and hands that value to the zoom view model.
 */
using SellaVan.Common.Actions.Interfaces.Menu.View;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.View
{
    internal class ShowZoomViewAction : IShowZoomViewAction
    {
		public void Do()
		{
			var currentZoom = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ZoomPercent;
            IZoomViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetZoom(currentZoom);
		    Program.Instance.UI.Dialogs.ShowZoomView(viewModel);
		}
    }
}
