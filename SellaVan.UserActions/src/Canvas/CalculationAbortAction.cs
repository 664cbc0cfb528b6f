/*
 * Stops the running calculation of the canvas document as a one-shot action with no undo. The
 * document is read from the surface each time Do runs, not when the action is built.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Canvas
{
    /// <summary>
    /// Action for aborting the calculation of the document.
    /// </summary>
    public class CalculationAbortAction : IAction
    {
        private readonly ICanvasSurface canvasSurface;

        public CalculationAbortAction(ICanvasSurface canvasSurface)
        {
            this.canvasSurface = canvasSurface;
        }

        public void Do()
        {
            canvasSurface.Document.Calculation.CalculationAbort();
        }
    }
}
