/*
 * Shows the header and footer view through the view menu action factory.
 */
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.View;
using SellaVan.Common.Surface;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.View
{
    internal class ShowHeaderFooterCommand : ActiveDocumentCommand, IShowHeaderFooterCommand
    {

        public void Execute(IPageHeaderFooter pageHeaderFooter)
        {
            var action = Common.Utils.FactoryLibrary.Factory<IViewMenuActionFactory>().ShowHeaderFooter(pageHeaderFooter);
            action.Do();
        }
        
        protected override void Execute(object parameter)
        {
            // The untyped overload ignores its parameter and always uses the active document's
            // page header and footer.
            var header = Common.Utils.Program.Instance.Documents.ActiveDocument.Page.PageHeaderFooter;
            Execute(header);
        }

    }
}
