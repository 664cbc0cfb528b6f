// Stand-in for DevExpress WPF Docking: DockLayoutManager shows its root layout group, keeps the active item
// (DockItemActivated when it changes) and closes document panels (DockItemClosing may cancel it).
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.Docking.Base;

namespace DevExpress.Xpf.Docking
{
    public delegate void DockItemActivatedEventHandler(object sender, DockItemActivatedEventArgs ea);

    public delegate void DockItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    [ContentProperty("LayoutRoot")]
    public class DockLayoutManager : ContentControl
    {
        private LayoutGroup layoutRoot;
        private BaseLayoutItem activeDockItem;

        public event DockItemActivatedEventHandler DockItemActivated;

        public event DockItemCancelEventHandler DockItemClosing;

        public LayoutGroup LayoutRoot
        {
            get { return layoutRoot; }
            set
            {
                if (layoutRoot != null)
                    layoutRoot.OwnerManager = null;
                layoutRoot = value;
                if (layoutRoot != null)
                    layoutRoot.OwnerManager = this;
                Content = layoutRoot;
            }
        }

        /// <summary>The active item; setting it shows it and raises DockItemActivated.</summary>
        public BaseLayoutItem ActiveDockItem
        {
            get { return activeDockItem; }
            set
            {
                if (activeDockItem == value)
                    return;
                activeDockItem = value;
                if (value != null && value.Parent != null)
                {
                    int index = value.Parent.Items.IndexOf(value);
                    if (index >= 0)
                        value.Parent.SelectedTabIndex = index;
                }
                if (DockItemActivated != null)
                    DockItemActivated(this, new DockItemActivatedEventArgs(value));
            }
        }

        public void Activate(BaseLayoutItem item)
        {
            ActiveDockItem = item;
        }

        /// <summary>All items of the layout, groups included.</summary>
        public BaseLayoutItem[] GetItems()
        {
            var items = new List<BaseLayoutItem>();
            if (layoutRoot != null)
                Collect(layoutRoot, items);
            return items.ToArray();
        }

        private static void Collect(LayoutGroup group, List<BaseLayoutItem> items)
        {
            items.Add(group);
            foreach (BaseLayoutItem item in group.Items)
            {
                var child = item as LayoutGroup;
                if (child != null)
                    Collect(child, items);
                else
                    items.Add(item);
            }
        }

        /// <summary>Closes an item unless a DockItemClosing handler cancels it.</summary>
        internal void CloseItem(BaseLayoutItem item)
        {
            var args = new ItemCancelEventArgs(item);
            if (DockItemClosing != null)
                DockItemClosing(this, args);
            if (args.Cancel || item.Parent == null)
                return;
            LayoutGroup group = item.Parent;
            group.Remove(item);
            if (activeDockItem == item)
                ActiveDockItem = group.SelectedItem;
        }
    }
}
