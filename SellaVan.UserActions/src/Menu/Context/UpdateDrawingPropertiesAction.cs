/*
 * Opens the drawing properties dialog for one existing drawing region. On each Do call, the region
 * given at construction is handed to the view-model factory, and the resulting view model is shown
 * through the application's dialog service.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
    internal class UpdateDrawingPropertiesAction : IUpdateDrawingPropertiesAction
    {
        private readonly IDrawingRegion drawingRegion;

        public UpdateDrawingPropertiesAction(IDrawingRegion drawingRegion)
        {
            this.drawingRegion = drawingRegion;
        }

        public void Do()
        {
            IDrawingPropertiesViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetDrawingProperties(drawingRegion);
            Program.Instance.UI.Dialogs.ShowDrawingPropertiesView(viewModel);
        }
    }
}
