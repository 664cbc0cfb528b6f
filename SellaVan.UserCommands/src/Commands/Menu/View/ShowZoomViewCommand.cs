/*
 * Shows the zoom view through an action from the view menu action factory.
 */
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.View;
using SellaVan.UserActions.Actions;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.View
{
    internal class ShowZoomViewCommand : ActiveDocumentCommand, IShowZoomViewCommand
    {

        public void Execute()
        {
            var action = Common.Utils.FactoryLibrary.Factory<IViewMenuActionFactory>().ShowZoomView();
            action.Do();
        }
        
        /// <summary>
        /// The parameter is ignored.
        /// </summary>
        protected override void Execute(object parameter)
        {
            Execute();
        }

    }
}
