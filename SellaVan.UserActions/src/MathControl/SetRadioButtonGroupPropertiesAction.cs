/*
 * An undoable change of a radio button group's items. Do snapshots the current items as new
 * NameValue objects before applying the new list. Undo and Redo assign a list and then call
 * SaveTranslation.
 */
using System.Collections.Generic;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathControl;

namespace SellaVan.UserActions.Actions.MathControl
{
    
    public class SetRadioButtonGroupPropertiesAction : ISetControlProperties
    {
        private readonly IRadioButtonGroupRegion radioButtonGroupRegion;
        private readonly List<NameValue> items;

        private List<NameValue> oldListNameValue;

        public SetRadioButtonGroupPropertiesAction(IRadioButtonGroupRegion radioButtonGroupRegion, IEnumerable<NameValue> items)
        {
            this.radioButtonGroupRegion = radioButtonGroupRegion;
            // The given items are copied at construction, so the caller's sequence can change
            // later without affecting Redo.
            this.items = new List<NameValue>(items);
        }

        public void Do()
        {
            oldListNameValue = new List<NameValue>();
            radioButtonGroupRegion.Items.ForEach(v => oldListNameValue.Add(new NameValue(v.Name, v.Value)));
            Redo();
        }

        public void Undo()
        {
            radioButtonGroupRegion.Items = oldListNameValue;
            radioButtonGroupRegion.SaveTranslation();
        }

        public void Redo()
        {
            radioButtonGroupRegion.Items = items;
            radioButtonGroupRegion.SaveTranslation();
        }
    }
}
