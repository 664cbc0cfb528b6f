// Stand-in for DevExpress WPF Docking: layout groups. A LayoutGroup lays its items side by side; a TabbedGroup
// and a DocumentGroup show one tab per item (SelectedTabIndex is the shown tab); a DocumentPanel's tab has a
// close button that asks the DockLayoutManager to close it.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Xpf.Docking
{
    [ContentProperty("Items")]
    public class LayoutGroup : BaseLayoutItem
    {
        public static readonly DependencyProperty SelectedTabIndexProperty = DependencyProperty.Register(
            "SelectedTabIndex", typeof(int), typeof(LayoutGroup),
            new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedTabIndexChanged));

        private readonly TabControl tabs;
        private readonly System.Windows.Controls.Grid grid;
        private readonly Dictionary<BaseLayoutItem, ContentControl> containers = new Dictionary<BaseLayoutItem, ContentControl>();

        public LayoutGroup()
        {
            Items = new ObservableCollection<BaseLayoutItem>();
            Items.CollectionChanged += OnItemsChanged;
            if (IsTabbed)
            {
                tabs = new TabControl();
                tabs.SelectionChanged += OnTabsSelectionChanged;
                Content = tabs;
            }
            else
            {
                grid = new System.Windows.Controls.Grid();
                Content = grid;
            }
        }

        public ObservableCollection<BaseLayoutItem> Items { get; }

        public int SelectedTabIndex
        {
            get { return (int)GetValue(SelectedTabIndexProperty); }
            set { SetValue(SelectedTabIndexProperty, value); }
        }

        /// <summary>The item of the shown tab.</summary>
        public BaseLayoutItem SelectedItem
        {
            get { return SelectedTabIndex >= 0 && SelectedTabIndex < Items.Count ? Items[SelectedTabIndex] : null; }
        }

        /// <summary>The manager whose layout holds this group (set on the root group).</summary>
        internal DockLayoutManager OwnerManager { get; set; }

        internal DockLayoutManager Manager
        {
            get { return Parent != null ? Parent.Manager : OwnerManager; }
        }

        /// <summary>
        /// Only TabbedGroup and DocumentGroup turn this on, so a plain LayoutGroup here never shows
        /// tabs, while the DevExpress LayoutGroup can show its items as tabs when its
        /// GroupBorderStyle is Tabbed.
        /// </summary>
        protected virtual bool IsTabbed
        {
            get { return false; }
        }

        public void Add(BaseLayoutItem item)
        {
            Items.Add(item);
        }

        public bool Remove(BaseLayoutItem item)
        {
            return Items.Remove(item);
        }

        public int GetChildCount()
        {
            return Items.Count;
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (BaseLayoutItem item in new List<BaseLayoutItem>(containers.Keys))
                    Detach(item);
            }
            if (e.OldItems != null)
            {
                foreach (BaseLayoutItem item in e.OldItems)
                    Detach(item);
            }
            if (e.NewItems != null)
            {
                int index = e.NewStartingIndex;
                foreach (BaseLayoutItem item in e.NewItems)
                    Attach(item, index < 0 ? Items.IndexOf(item) : index++);
            }
            if (grid != null)
                LayOutColumns();
        }

        private void Attach(BaseLayoutItem item, int index)
        {
            item.Parent = this;
            ContentControl container;
            if (tabs != null)
            {
                var tab = new TabItem { Header = CreateHeader(item), Content = item };
                tabs.Items.Insert(index, tab);
                container = tab;
            }
            else
            {
                container = new ContentControl { Content = item };
                grid.Children.Insert(index, container);
            }
            containers[item] = container;
        }

        private void Detach(BaseLayoutItem item)
        {
            ContentControl container;
            if (!containers.TryGetValue(item, out container))
                return;
            containers.Remove(item);
            container.Content = null;
            if (tabs != null)
                tabs.Items.Remove(container);
            else
                grid.Children.Remove(container);
            if (item.Parent == this)
                item.Parent = null;
        }

        /// <summary>
        /// This stub has no Orientation or item sizes and always lays items side by side in equal
        /// columns, while a DevExpress LayoutGroup can also stack them vertically.
        /// </summary>
        private void LayOutColumns()
        {
            grid.ColumnDefinitions.Clear();
            for (int i = 0; i < grid.Children.Count; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                System.Windows.Controls.Grid.SetColumn(grid.Children[i], i);
            }
        }

        private object CreateHeader(BaseLayoutItem item)
        {
            var caption = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
            caption.SetBinding(TextBlock.TextProperty, new Binding("Caption") { Source = item });
            var document = item as DocumentPanel;
            if (document == null)
                return caption;

            var header = new StackPanel { Orientation = Orientation.Horizontal };
            header.Children.Add(caption);
            var close = new Button { Content = "\u00D7", Padding = new Thickness(3, 0, 3, 0), Margin = new Thickness(4, 0, 0, 0) };
            close.SetBinding(VisibilityProperty, new Binding("ShowCloseButton") { Source = document, Converter = new BooleanToVisibilityConverter() });
            close.Click += (sender, e) =>
            {
                DockLayoutManager manager = Manager;
                if (manager != null)
                    manager.CloseItem(document);
                else
                    Remove(document);
            };
            header.Children.Add(close);
            return header;
        }

        private static void OnSelectedTabIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var group = (LayoutGroup)d;
            if (group.tabs != null && group.tabs.SelectedIndex != (int)e.NewValue)
                group.tabs.SelectedIndex = (int)e.NewValue;
        }

        private void OnTabsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource != tabs)
                return;
            SelectedTabIndex = tabs.SelectedIndex;
            DockLayoutManager manager = Manager;
            if (manager != null && SelectedItem != null)
                manager.ActiveDockItem = SelectedItem;
        }
    }

    public class TabbedGroup : LayoutGroup
    {
        protected override bool IsTabbed
        {
            get { return true; }
        }
    }

    /// <summary>
    /// DocumentGroup adds nothing here, so its documents are always tabs; the DevExpress
    /// DocumentGroup can also show them as MDI windows through its MDIStyle.
    /// </summary>
    public class DocumentGroup : TabbedGroup
    {
    }
}
