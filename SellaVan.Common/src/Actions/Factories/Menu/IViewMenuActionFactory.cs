/*
 * Declares the factory for View menu actions: header and footer, zoom, language selection and
 * refreshing a document.
 */
using SellaVan.Common.Actions.Interfaces.Menu.View;
using SellaVan.Common.Document;
using System;
using IActionFactory = SellaVan.Common.Actions.Factories.IActionFactory;
using IPageHeaderFooter = SellaVan.Common.Surface.IPageHeaderFooter;

namespace SellaVan.Common.Actions.Factories.Menu
{
    public interface IViewMenuActionFactory : IActionFactory
    {
        IShowHeaderFooterAction ShowHeaderFooter(
            IPageHeaderFooter pageHeaderFooter);

        IShowZoomViewAction ShowZoomView();

        /// <summary>
        /// Takes a culture name string, the same kind ILanguagesManager.SelectLanguage accepts.
        /// </summary>
        ISelectLanguageAction SelectLanguage(
            String cultureName);

        IRefreshAction Refresh(IDocumentEntity document);
    }
}
