/*
 * Switches the interface language to the given culture name through the view menu action factory.
 */
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.View;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.View
{
    internal class SelectLanguageCommand : Command, ISelectLanguageCommand
    {

        public void Execute(string cultureName)
        {
            Common.Utils.FactoryLibrary.Factory<IViewMenuActionFactory>().SelectLanguage(cultureName).Do();
        }
        
        protected override void Execute(object parameter)
        {
            // as yields null for a non-string parameter, and that null is passed on unchanged.
            var value = parameter as string;
            Execute(value);
        }

    }
}
