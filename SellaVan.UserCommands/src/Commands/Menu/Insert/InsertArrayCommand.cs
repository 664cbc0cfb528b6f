/*
 * Inserts an array by running the InsertArray action from the insert-menu action factory. It
 * derives from RegionLockedCommand, as the drawing and hyperlink inserts do.
 */
using SellaVan.Common.Commands.Interfaces.Menu.Insert;
using SellaVan.Common.Menu;
using SellaVan.Common.Utils;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.Insert
{
    class InsertArrayCommand : RegionLockedCommand, IInsertArrayCommand
    {
        #region IInsertArrayCommand Members
        /// <summary>
        /// Execute the InsertArray Command
        /// </summary>
        public void Execute()
        {
            var action = FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IInsertMenuActionFactory>().InsertArray();
            action.Do();
        }

        #endregion

        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            // The parameter is ignored; the action decides where the array goes.
            Execute();
        }
        #endregion

    }
}
