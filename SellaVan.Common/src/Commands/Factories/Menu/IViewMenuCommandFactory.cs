/*
 * Factory contract for the View menu, returning stateful commands for header/footer, zoom view,
 * language selection and refresh from methods.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Document;
using SellaVan.Common.Commands.Interfaces.Menu.View;
using SellaVan.Common.Factories;

namespace SellaVan.Common.Commands.Factories.Menu
{
    public interface IViewMenuCommandFactory : ICommandFactory, IFactory
    {
        IShowHeaderFooterCommand ShowHeaderFooter();
        IShowZoomViewCommand ShowZoomView();
        ISelectLanguageCommand SelectLanguage();
        /// <summary>
        /// The returned IRefreshCommand executes with no arguments, so any document has to be
        /// passed here; it defaults to null.
        /// </summary>
        IRefreshCommand Refresh(IDocumentEntity document = null);
    }
}
