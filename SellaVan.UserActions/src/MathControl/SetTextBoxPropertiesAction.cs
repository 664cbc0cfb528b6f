/*
 * An undoable change of a text box region's text width and its assign-to-variable flag. Do records
 * both current values before applying the new ones, so Undo restores the values seen at the first
 * Do.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathControl;

namespace SellaVan.UserActions.Actions.MathControl
{
    
    public class SetTextBoxPropertiesAction : ISetControlProperties
    {
        private readonly ITextBoxRegion textBoxRegion;
        private readonly int textWidth;

        private int oldTextWidth;
        private readonly bool assignToVariable;
        private bool oldAssignToVariable;


        public SetTextBoxPropertiesAction(ITextBoxRegion textBoxRegion, int textWidth, bool assignToVariable)
        {
            this.textBoxRegion = textBoxRegion;
            this.textWidth = textWidth;
            this.assignToVariable = assignToVariable;
        }

        public void Do()
        {
            oldTextWidth = textBoxRegion.TextWidth;
            oldAssignToVariable = textBoxRegion.AssignToVariable;
            // Both old values are captured before Redo overwrites them; calling Redo first would
            // lose them.
            Redo();
        }

        public void Undo()
        {
            textBoxRegion.TextWidth = oldTextWidth;
            textBoxRegion.AssignToVariable = oldAssignToVariable;
        }

        public void Redo()
        {
            textBoxRegion.TextWidth = textWidth;
            textBoxRegion.AssignToVariable = assignToVariable;
        }
    }
}
