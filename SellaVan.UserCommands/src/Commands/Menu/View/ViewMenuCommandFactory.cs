/*
 * Supplies the view menu commands, registered through the attribute under IViewMenuCommandFactory.
 * Each call builds a new command, so callers share no command state.
 */
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.View;
using SellaVan.Common.Document;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Menu.View
{
    [FactoryAttribute(typeof(IViewMenuCommandFactory))]
    internal class ViewMenuCommandFactory : IViewMenuCommandFactory
    {

        public IShowHeaderFooterCommand ShowHeaderFooter()
        {
            return new ShowHeaderFooterCommand();
        }

        public IShowZoomViewCommand ShowZoomView()
        {
            return new ShowZoomViewCommand();
        }

        public ISelectLanguageCommand SelectLanguage()
        {
            return new SelectLanguageCommand();
        }

        /// <summary>
        /// Refresh is the only command here bound to a document when it is created.
        /// </summary>
        public IRefreshCommand Refresh(IDocumentEntity document)
        {
            return new RefreshCommand(document);
        }

    }
}
