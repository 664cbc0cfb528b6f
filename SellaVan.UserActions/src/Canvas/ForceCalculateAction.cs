/*
 * Records a forced recalculation in the undo history. Do, Undo and Redo all call the same
 * ForceCalculate, so moving through history recalculates rather than restoring any state.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Calculator;

namespace SellaVan.UserActions.Actions.Canvas
{
    /// <summary>
    /// Action for recalculate document
    /// </summary>
    public class ForceCalculateAction: IUndoableAction
    {
        private readonly IDocumentCalculation calculation;

        public ForceCalculateAction(IDocumentCalculation calculation)
        {
            this.calculation = calculation;
        }

        public void Do()
        {
            calculation.ForceCalculate();
        }

        public void Undo()
        {
            calculation.ForceCalculate();
        }

        public void Redo()
        {
            calculation.ForceCalculate();
        }
    }
}
