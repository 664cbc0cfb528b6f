/*
 * Records a calculation request in the undo history. Do, Undo and Redo each call the same
 * Calculate on the document calculation, so every history step through this action calculates
 * again instead of reverting anything.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Calculator;

namespace SellaVan.UserActions.Actions.Canvas
{
    /// <summary>
    /// Calculate action. Uses calculation manager to raise calculation event.
    /// </summary>
    public class RaiseCalculateAction : IUndoableAction
    {
        private readonly IDocumentCalculation calculation;

        public RaiseCalculateAction(IDocumentCalculation calculation)
        {
            this.calculation = calculation;
        }
        
        public void Do()
        {
            calculation.Calculate();
        }

        public void Undo()
        {
            calculation.Calculate();
        }

        public void Redo()
        {
            calculation.Calculate();
        }
    }
}
