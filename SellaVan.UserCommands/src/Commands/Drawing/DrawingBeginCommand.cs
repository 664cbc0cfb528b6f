/*
 * Starts a drawing in the active document. Execute finds the canvas of the current document, asks
 * the drawing-begin action factory for an action bound to that canvas, and passes it to the
 * document's History.Do. The ActiveCrossCursorCommand base adds an active-cross-cursor validator
 * to this command.
 */
using SellaVan.Common.Commands.Interfaces.Drawing;
using SellaVan.Common.Menu;
using SellaVan.Common.Utils;
using SellaVan.Common.Actions.Factories.Drawing;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Drawing
{
    internal class DrawingBeginCommand : ActiveCrossCursorCommand, IDrawingBeginCommand, IStatefulCommand
    {
        #region Public Methods

        public void Execute()
        {
            // The canvas is looked up on every call, so the command works on whichever document is
            // active when it runs.
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            canvas.Document.History.Do(FactoryLibrary.Factory<IDrawingBeginActionFactory>().New(canvas));
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// This base-class entry point ignores its parameter and goes through the parameterless
        /// Execute, so both paths run the same action.
        /// </summary>
        protected override void Execute(object parameter)
        {
            Execute();
        }

        #endregion Protected Methods
    }
}
