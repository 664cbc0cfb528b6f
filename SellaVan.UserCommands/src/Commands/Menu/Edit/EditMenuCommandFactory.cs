/*
 * Gives out the Edit menu commands (undo, redo, select all) through IEditMenuCommandFactory.
 * Select all comes from the Region command namespace, and every read builds a new instance.
 */
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.Edit;
using SellaVan.Common.Commands.Interfaces.Region;
using SellaVan.Common.Factories;
using SellaVan.UserCommands.Commands.Region;

namespace SellaVan.UserCommands.Commands.Menu.Edit
{
    [Factory(typeof(IEditMenuCommandFactory))]
    public class EditMenuCommandFactory : IEditMenuCommandFactory
    {
        public IUndoCommand Undo
        {
            get { return new UndoCommand(); }
        }

        public IRedoCommand Redo
        {
            get { return new RedoCommand(); }
        }

        public ISelectAllRegionsCommand SelectAll
        {
            get { return new SelectAllRegionsCommand(); }
        }
    }
}
