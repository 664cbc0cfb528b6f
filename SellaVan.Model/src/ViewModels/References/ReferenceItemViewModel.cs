/*
 * Wraps a ReferenceItem tree in view models that a WPF tree can bind to, and reads Id, Name and
 * Type straight from the wrapped item. The public constructor makes a root, and each constructor
 * creates one child view model per item in reference.Children, passing itself as Parent. Expanding
 * any node walks up the Parent chain, and change notifications let bound controls refresh.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SellaVan.Common.ViewModel;
using SellaVan.Model.References;

namespace SellaVan.Model.ViewModels.References
{
    internal class ReferenceItemViewModel : ObservableObject, IReferenceItemViewModel
    {
        internal ReferenceItem Reference { get; private set; }
        public IReferenceItemViewModel Parent { get; private set; }
        private ReadOnlyCollection<IReferenceItemViewModel> children;
        private bool isExpanded;
        private bool isSelected;

        public ReadOnlyCollection<IReferenceItemViewModel> Children
        {
            get
            {
                return children;
            }
            private set
            {
                children = value;
                RaisePropertyChanged("Children");
            }
        }

        public string Id
        {
            get { return Reference.Id; }
        }

        public string Name
        {
            get { return Reference.Name; }
        }

        public bool IsBlock
        {
            get { return Reference.Type == ReferenceItemType.Block; }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (value != isExpanded)
                {
                    isExpanded = value;
                    RaisePropertyChanged("IsExpanded");
                }
                // This runs even when the value did not change, so setting true again still
                // re-expands the ancestors, while setting false leaves them as they are. For
                // example, expanding a grandchild sets its parent and then the root to true,
                // stopping at the node whose Parent is null.
                if (isExpanded && Parent != null)
                {
                    Parent.IsExpanded = true;
                }
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (value != isSelected)
                {
                    isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }

        public ReferenceItemViewModel(ReferenceItem reference)
            : this(reference, null)
        {
        }

        private ReferenceItemViewModel(ReferenceItem reference, IReferenceItemViewModel parent)
        {
            Reference = reference;
            Parent = parent;
            UpdateChildren(reference.Children);
        }

        public ReferenceItemType Type
        {
            get { return Reference.Type; }
        }

        /// <summary>
        /// This replaces the whole child collection, so existing child view models lose their
        /// expanded and selected state. ToList builds every child at once, and each child builds
        /// its own subtree in turn.
        /// </summary>
        internal void UpdateChildren(IEnumerable<ReferenceItem> childItems)
        {
            Children = new ReadOnlyCollection<IReferenceItemViewModel>(
                childItems.Select(child => new ReferenceItemViewModel(child, this)).ToList<IReferenceItemViewModel>());
        }
    }
}
