/*
 * Wraps a tree of reference items for a tree view whose single top-level entry is the root, which
 * is expanded on construction. Selection and expansion state live on the item view models
 * themselves; this class only searches and sets them. SelectedItem, SelectItem and ExpandItem each
 * walk the tree depth first from the root, visiting a node before its children, and act on the
 * first match.
 */
using System.Collections.ObjectModel;
using SellaVan.Common.ViewModel;
using SellaVan.Model.References;

namespace SellaVan.Model.ViewModels.References
{
    internal class ReferenceTreeViewModel : IReferenceTreeViewModel
    {
        internal ReferenceItemViewModel RootItem { get; private set; }
        public ReadOnlyCollection<IReferenceItemViewModel> Items { get; private set; }
        /// <summary>
        /// Recomputed on every read by searching from the root, so it returns the first selected
        /// item in that order, or null when none is selected.
        /// </summary>
        public IReferenceItemViewModel SelectedItem { get { return GetSelectedItem(RootItem); } }

        public void SelectItem(string name, string id)
        {
            IReferenceItemViewModel item = FindItem(RootItem, name, id);
            if (item != null)
            {
                item.IsSelected = true;
            }
        }

        /// <summary>
        /// When shouldExpandChildren is true the whole subtree under the found item is expanded
        /// too; otherwise only that item is. Ancestors are not touched, and an unmatched name or id
        /// does nothing.
        /// </summary>
        public void ExpandItem(string name, string id, bool shouldExpandChildren)
        {
            IReferenceItemViewModel item = FindItem(RootItem, name, id);
            if(item != null)
            {
                ExpandItem(item, shouldExpandChildren);
            }
        }

        public ReferenceTreeViewModel(ReferenceItem rootItem)
        {
            RootItem = new ReferenceItemViewModel(rootItem);
            Items = new ReadOnlyCollection<IReferenceItemViewModel>(new[] { RootItem });
            // Only the root is expanded, so the view opens showing its direct children.
            ExpandItem(RootItem, false);
        }

        private static void ExpandItem(IReferenceItemViewModel item, bool shouldExpandChildren)
        {
            if(!item.IsExpanded)
            {
                item.IsExpanded = true;
            }
            if(shouldExpandChildren)
            {
                foreach (IReferenceItemViewModel child in item.Children)
                {
                    ExpandItem(child, true);
                }
            }
        }

        private static IReferenceItemViewModel GetSelectedItem(IReferenceItemViewModel item)
        {
            if (item.IsSelected)
            {
                return item;
            }
            foreach (IReferenceItemViewModel child in item.Children)
            {
                IReferenceItemViewModel selectedChild = GetSelectedItem(child);
                if (selectedChild != null)
                {
                    return selectedChild;
                }
            }
            return null;
        }

        /// <summary>
        /// A non-empty name decides the match and id is then ignored; only when name is null or
        /// empty is id compared. Example: FindItem(root, "", "7") returns the first item whose Id
        /// is "7", while FindItem(root, "A", "7") looks for Name "A" alone.
        /// </summary>
        private static IReferenceItemViewModel FindItem(IReferenceItemViewModel item, string name, string id)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (item.Name == name)
                {
                    return item;
                }
            } 
            else if(item.Id == id)
            {
                return item;
            }

            foreach (IReferenceItemViewModel child in item.Children)
            {
                IReferenceItemViewModel existedItem = FindItem(child, name, id);
                if (existedItem != null)
                {
                    return existedItem;
                }
            }
            return null;
        }
    }
}
