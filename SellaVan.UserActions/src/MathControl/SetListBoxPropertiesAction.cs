/*
 * An undoable change of a list box's items and visible row count. Do snapshots the current items
 * and row count before applying the new values. Undo and Redo assign Items, call SaveTranslation,
 * then set RowsVisible.
 */
using System.Collections.Generic;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathControl;

namespace SellaVan.UserActions.Actions.MathControl
{
    
    public class SetListBoxPropertiesAction : ISetControlProperties
    {
        private readonly IListBoxRegion listBoxRegion;
        private readonly List<NameValue> items;
        private readonly int rowsVisible;

        private List<NameValue> oldListNameValue;
        private int oldRowsVisible;

        public SetListBoxPropertiesAction(IListBoxRegion listBoxRegion, IEnumerable<NameValue> items, int rowsVisible)
        {
            this.listBoxRegion = listBoxRegion;
            // The given items are copied into a new list at construction, so later changes to the
            // caller's sequence do not change what Redo applies.
            this.items = new List<NameValue>(items);
            this.rowsVisible = rowsVisible;
        }

        public void Do()
        {
            oldListNameValue = new List<NameValue>();
            // Each old entry is rebuilt as a new NameValue, so later edits to the region's item
            // objects do not alter the saved list.
            listBoxRegion.Items.ForEach(v => oldListNameValue.Add(new NameValue(v.Name, v.Value)));
            oldRowsVisible = listBoxRegion.RowsVisible;
            Redo();
        }

        public void Undo()
        {
            listBoxRegion.Items = oldListNameValue;
            listBoxRegion.SaveTranslation();
            listBoxRegion.RowsVisible = oldRowsVisible;
        }

        public void Redo()
        {
            listBoxRegion.Items = items;
            listBoxRegion.SaveTranslation();
            listBoxRegion.RowsVisible = rowsVisible;
        }
    }
}
