/*
 * Opens the list box properties dialog for one existing list box region. On each Do call, the
 * region fixed at construction is passed to GetListBox, and the returned view model is shown by
 * the dialog service.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
    internal class UpdateListBoxPropertiesAction : IUpdateListBoxPropertiesAction
    {
        private readonly IListBoxRegion listBoxRegion;

        public UpdateListBoxPropertiesAction(IListBoxRegion listBoxRegion)
        {
            this.listBoxRegion = listBoxRegion;
        }

        public void Do()
        {
            IListBoxViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetListBox(listBoxRegion);
            Program.Instance.UI.Dialogs.ShowListBoxView(viewModel);
        }
    }
}
