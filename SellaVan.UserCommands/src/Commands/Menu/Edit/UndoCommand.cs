/*
 * Undoes the last change in a document by asking the edit-menu action factory for an Undo action
 * for that document and running it at once. The object-parameter entry ignores its argument and
 * always targets the active document.
 */
namespace SellaVan.UserCommands.Commands.Menu.Edit
{
    using SellaVan.Common.Application;
    using SellaVan.Common.Commands.Interfaces.Menu.Edit;
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Utils;
    using SellaVan.UserCommands.Infrastructure;

    class UndoCommand : ActiveDocumentCommand, IUndoCommand
    {
        public UndoCommand()
        {
            // The Undo validator is attached only when a validators factory is registered; without
            // one the command is still built, just with no validator attached.
            if (FactoryLibrary.Factory<SellaVan.Common.Menu.Validators.ICommandValidatorsFactory>() != null)
                TriggerContainer.AddValidator(this, FactoryLibrary.Factory<SellaVan.Common.Menu.Validators.ICommandValidatorsFactory>().Undo());
        }
        #region IUndoCommand Members
        /// <summary>
        /// Execute the Undo Command
        /// </summary>
        /// <param name="document">Document in which the command needs to be performed</param>
        public void Execute(IDocumentEntity document)
        {
            FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IEditMenuActionFactory>().Undo(document).Do();
        }
        #endregion
        #region Command Members
        protected override void Execute(object parameter)
        {
            Execute(Common.Utils.Program.Instance.Documents.ActiveDocument);
        }
        #endregion
    }
}
