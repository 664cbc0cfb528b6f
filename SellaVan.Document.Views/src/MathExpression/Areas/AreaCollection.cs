/*
 * Keeps a container's child areas in an ordered list and keeps each child's Parent and the owner's
 * view in step with every insert, removal or replacement. After each change to the list, the owner
 * gets the index and the areas involved through its On... handlers. Insert and replace set Parent
 * before telling the owner. Removal tells the owner first and clears Parent afterwards.
 */
using System.Collections.ObjectModel;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    /// <summary>
    /// The child areas of a container area; each change is passed on to the container's view.
    /// </summary>
    public sealed class AreaCollection : Collection<Area>, IAreas
    {
        private readonly ContainerArea owner;

        internal AreaCollection(ContainerArea owner)
        {
            this.owner = owner;
        }

        IArea IAreas.this[int index]
        {
            get { return this[index]; }
        }

        protected override void InsertItem(int index, Area item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.OnAreaInserted(index, item);
        }

        protected override void RemoveItem(int index)
        {
            Area item = this[index];
            base.RemoveItem(index);
            owner.OnAreaRemoved(index, item);
            if (item.Parent == owner)
            {
                item.Parent = null;
            }
        }

        protected override void SetItem(int index, Area item)
        {
            Area oldItem = this[index];
            base.SetItem(index, item);
            // The identity check means that putting the same area back in its own slot leaves its
            // Parent alone. Parent is reassigned on the next lines in any case.
            if (oldItem != item && oldItem.Parent == owner)
            {
                oldItem.Parent = null;
            }
            item.Parent = owner;
            owner.OnAreaReplaced(index, oldItem, item);
        }
    }
}
