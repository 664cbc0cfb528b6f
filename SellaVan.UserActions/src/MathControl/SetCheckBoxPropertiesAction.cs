/*
 * An undoable change of a check box label. Do records the current label, then applies the new one.
 * Undo and Redo each assign a label and then call SaveTranslation.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathControl;

namespace SellaVan.UserActions.Actions.MathControl
{
    
    public class SetCheckBoxPropertiesAction : ISetControlProperties
    {
        private readonly ICheckBoxRegion checkbox;
        private readonly string label;

        private string oldLabelValue;

        public SetCheckBoxPropertiesAction(ICheckBoxRegion checkbox, string label)
        {
            this.checkbox = checkbox;
            this.label = label;
        }

        public void Do()
        {
            // The old label is read in Do, so Undo is only meaningful after Do has run.
            oldLabelValue = checkbox.Label;
            Redo();
        }

        public void Undo()
        {
            checkbox.Label = oldLabelValue;
            checkbox.SaveTranslation();
        }

        public void Redo()
        {
            checkbox.Label = label;
            checkbox.SaveTranslation();
        }
    }
}
