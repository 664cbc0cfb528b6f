/*
 * Builds the View menu's actions, returning a new object per call and forwarding each argument
 * unchanged: the header/footer object, the culture name and the document to refresh. ShowZoomView
 * takes nothing, because its action reads the active document itself.
 */
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.View;
using SellaVan.Common.Document;
using SellaVan.Common.Factories;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Menu.View
{
	[Factory(typeof(IViewMenuActionFactory))]
	internal class ViewMenuActionFactory : IViewMenuActionFactory
    {
        public IShowHeaderFooterAction ShowHeaderFooter(IPageHeaderFooter pageHeaderFooter)
        {
            return new ShowHeaderFooterAction(pageHeaderFooter);
        }

		public IShowZoomViewAction ShowZoomView()
		{
			return new ShowZoomViewAction();
		}

		public ISelectLanguageAction SelectLanguage(string cultureName)
		{
			return new SelectLanguageAction(cultureName);
		}

        public IRefreshAction Refresh(IDocumentEntity document)
        {
            return new RefreshAction(document);
        }
    }
}
