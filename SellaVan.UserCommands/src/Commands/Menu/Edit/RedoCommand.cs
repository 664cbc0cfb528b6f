/*
 * Runs Redo on a document through an action from the edit menu action factory. The parameterless
 * path targets the active document. The constructor adds the Redo validator only when a validators
 * factory is available.
 */
using SellaVan.Common.Commands.Interfaces.Menu.Edit;
using SellaVan.Common.Document;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Menu;
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Utils;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.Edit
{
    /// <summary>
    /// Redo last Undo action from history
    /// </summary>
    internal class RedoCommand : ActiveDocumentCommand, IRedoCommand, IStatefulCommand
    {
        #region Constructors

        public RedoCommand()
        {
            // When no validators factory resolves, the command is built without a Redo validator.
            if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null)
            {
                TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().Redo());
            }
        }

        #endregion Constructors

        #region Public Methods

        public void Execute(IDocumentEntity document)
        {
            // The redo action's Do is called directly, not passed through History.Do.
            FactoryLibrary.Factory<IEditMenuActionFactory>().Redo(document).Do();
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void Execute(object parameter)
        {
            // The command parameter is ignored. Redo always applies to the document that is active
            // when the command runs.
            Execute(Program.Instance.Documents.ActiveDocument);
        }

        #endregion Protected Methods
    }
}
