/*
 * Creates a variable definition region on the active document's canvas. It builds a
 * CreateVariableDefinitionRegionAction and runs it through that document's History.
 */
namespace SellaVan.UserCommands.Commands.VariableDefinition
{
    using SellaVan.Common.Commands.Interfaces.VariableDefinition;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Utils;
    using SellaVan.UserActions.Actions.VariableDefinition;
    using SellaVan.UserCommands.Infrastructure;

    class CreateVariableDefinitionCommand : ActiveCrossCursorCommand, ICreateVariableDefinitionCommand
    {
        #region ICreateVariableDefinitionCommand Members
        /// <summary>
        /// Creates a new variable definition region
        /// </summary>
        public void Execute()
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            // The action is run through History rather than directly, so it is recorded alongside
            // the document's other edits.
            canvas.Document.History.Do(new CreateVariableDefinitionRegionAction(canvas));
        }
        #endregion

        #region AbstractClass implementation
        protected override void Execute(object parameter)
        {
            // The parameter is ignored, because the region needs nothing beyond the active canvas.
            Execute();
        }
        #endregion
    }
}
