/*
 * Opens the header and footer dialog for the page header/footer object given at construction. On
 * each Do call that object is passed to GetHeaderFooter, and the resulting view model is shown.
 */
using SellaVan.Common.Actions.Interfaces.Menu.View;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.View
{
    internal class ShowHeaderFooterAction : IShowHeaderFooterAction
    {
        private readonly IPageHeaderFooter pageHeaderFooter;

        public ShowHeaderFooterAction(IPageHeaderFooter pageHeaderFooter)
        {
            this.pageHeaderFooter = pageHeaderFooter;
        }

		public void Do()
		{
            IHeaderFooterViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetHeaderFooter(pageHeaderFooter);
			Program.Instance.UI.Dialogs.ShowHeaderFooterView(viewModel);
		}
    }
}
