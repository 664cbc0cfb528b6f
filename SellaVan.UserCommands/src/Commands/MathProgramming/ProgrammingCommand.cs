/*
 * Creates a programming region of a chosen type on the active document's canvas. The region is
 * created through a CreateProgrammingRegionAction, and the type is given either directly or as the
 * boxed object parameter from the command base.
 */
namespace SellaVan.UserCommands.Commands.MathProgramming
{
    using SellaVan.Common.Commands.Interfaces.MathProgramming;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Regions.MathProgramming;
    using SellaVan.Common.Utils;
    using SellaVan.UserActions.Actions.MathProgramming;
    using SellaVan.UserCommands.Infrastructure;

    class ProgrammingCommand : ActiveCrossCursorCommand, IProgrammingCommand
    {
        #region IProgrammingCommand Members
        /// <summary>
        /// Creates a new programming region
        /// </summary>
        public void Execute(ProgrammingRegionType type)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            // The action is run through the canvas document's History rather than directly, so
            // region creation is recorded there like other edits.
            canvas.Document.History.Do(new CreateProgrammingRegionAction(canvas, type));
        }
        #endregion

        #region AbstractClass implementation
        protected override void Execute(object parameter)
        {
            // The unboxing cast throws if the parameter is null or is not a ProgrammingRegionType.
            Execute((ProgrammingRegionType)parameter);
        }
        #endregion
    }
}
