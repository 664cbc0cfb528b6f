// Stand-in for DevExpress WPF Bars: BarManager holds the bar items, the bars and the categories of a form and
// shows its content with the bars around it: the main menu bar as a WPF Menu, the other bars as tool bars in
// a tray at the side their DockInfo names (or in a BarContainerControl of the content).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Bars
{
    [ContentProperty("Content")]
    public class BarManager : DockPanel
    {
        private UIElement content;
        private readonly Dictionary<BarContainerType, ToolBarTray> trays = new Dictionary<BarContainerType, ToolBarTray>();

        public BarManager()
        {
            Items = new BarItemCollection();
            Items.CollectionChanged += OnItemsChanged;
            Bars = new BarCollection();
            Categories = new ObservableCollection<BarManagerCategory>();
        }

        public BarItemCollection Items { get; }

        public BarCollection Bars { get; }

        public ObservableCollection<BarManagerCategory> Categories { get; }

        /// <summary>The form's content, shown in the space the bars leave.</summary>
        public UIElement Content
        {
            get { return content; }
            set
            {
                if (content != null)
                    Children.Remove(content);
                content = value;
                if (content != null)
                    Children.Add(content);
            }
        }

        protected override IEnumerator LogicalChildren
        {
            get { return Children.Cast<object>().Concat(Items.Cast<object>()).GetEnumerator(); }
        }

        /// <summary>
        /// Bars are built once, here, so a bar added to Bars later, or a link added to a bar's
        /// ItemLinks later, is not shown in this stub (only sub-menus refill, when their ItemLinks
        /// change); DevExpress updates the shown bars when these collections change.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            foreach (Bar bar in Bars)
                ShowBar(bar);
            base.OnInitialized(e);
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (BarItem item in e.OldItems)
                {
                    item.Manager = null;
                    RemoveLogicalChild(item);
                }
            }
            if (e.NewItems != null)
            {
                foreach (BarItem item in e.NewItems)
                {
                    item.Manager = this;
                    AddLogicalChild(item);
                }
            }
        }

        private void ShowBar(Bar bar)
        {
            if (bar.IsMainMenu)
            {
                var menu = new Menu();
                foreach (BarItemLink link in bar.ItemLinks)
                    AddIfAny(menu.Items, CreateMenuItem(link));
                menu.SetBinding(VisibilityProperty, VisibleBinding(bar));
                SetDock(menu, Dock.Top);
                Children.Insert(0, menu);
                return;
            }

            var toolBar = new ToolBar { Header = bar.Caption };
            foreach (BarItemLink link in bar.ItemLinks)
                AddIfAny(toolBar.Items, CreateToolBarControl(link));
            toolBar.SetBinding(VisibilityProperty, VisibleBinding(bar));
            toolBar.SetBinding(ToolBar.BandProperty, new Binding("Row") { Source = bar.DockInfo, Mode = BindingMode.TwoWay });
            toolBar.SetBinding(ToolBar.BandIndexProperty, new Binding("Column") { Source = bar.DockInfo, Mode = BindingMode.TwoWay });
            GetTray(bar.DockInfo).ToolBars.Add(toolBar);
        }

        private static Binding VisibleBinding(Bar bar)
        {
            return new Binding("Visible") { Source = bar, Converter = new BooleanToVisibilityConverter() };
        }

        private ToolBarTray GetTray(BarDockInfo dockInfo)
        {
            BarContainerControl container = FindContainer(content, dockInfo);
            if (container != null)
                return container;

            // A bar whose ContainerType is Floating docks in the top tray in this stub, unlike
            // DevExpress, which shows such a bar in a floating window of its own.
            BarContainerType type = dockInfo.ContainerType == BarContainerType.None || dockInfo.ContainerType == BarContainerType.Floating
                ? BarContainerType.Top
                : dockInfo.ContainerType;
            ToolBarTray tray;
            if (!trays.TryGetValue(type, out tray))
            {
                tray = new ToolBarTray();
                if (type == BarContainerType.Left || type == BarContainerType.Right)
                    tray.Orientation = Orientation.Vertical;
                SetDock(tray, type == BarContainerType.Bottom ? Dock.Bottom : type == BarContainerType.Left ? Dock.Left : type == BarContainerType.Right ? Dock.Right : Dock.Top);
                // Trays go after the main menu and before the content.
                Children.Insert(content != null ? Children.IndexOf(content) : Children.Count, tray);
                trays[type] = tray;
            }
            return tray;
        }

        private static BarContainerControl FindContainer(object element, BarDockInfo dockInfo)
        {
            var container = element as BarContainerControl;
            if (container != null && (string.IsNullOrEmpty(dockInfo.ContainerName)
                                      ? container.ContainerType == dockInfo.ContainerType
                                      : container.Name == dockInfo.ContainerName))
                return container;

            var dependencyObject = element as DependencyObject;
            if (dependencyObject == null)
                return null;
            foreach (object child in LogicalTreeHelper.GetChildren(dependencyObject))
            {
                BarContainerControl found = FindContainer(child, dockInfo);
                if (found != null)
                    return found;
            }
            return null;
        }

        private BarItem Resolve(BarItemLink link)
        {
            if (link.Item == null && !string.IsNullOrEmpty(link.BarItemName))
                link.Item = Items.FirstOrDefault(item => item.Name == link.BarItemName);
            return link.Item;
        }

        private static void AddIfAny(ItemCollection items, object control)
        {
            if (control != null)
                items.Add(control);
        }

        private object CreateMenuItem(BarItemLink link)
        {
            BarItem item = Resolve(link);
            if (item == null)
                return null;

            var edit = item as BarEditItem;
            if (edit != null)
                return CreateEditor(edit, link);

            var menuItem = new MenuItem();
            menuItem.SetBinding(HeaderedItemsControl.HeaderProperty, new Binding("Content") { Source = item });

            var subItem = item as BarSubItem;
            if (subItem != null)
            {
                FillSubMenu(menuItem, subItem);
                subItem.ItemLinks.CollectionChanged += (sender, e) => FillSubMenu(menuItem, subItem);
                return menuItem;
            }

            BindCommand(menuItem, item);
            if (item.Glyph != null)
                menuItem.Icon = CreateGlyph(item);

            var check = item as BarCheckItem;
            if (check != null)
            {
                menuItem.IsCheckable = true;
                menuItem.SetBinding(MenuItem.IsCheckedProperty, new Binding("IsChecked") { Source = check, Mode = BindingMode.TwoWay, Converter = new NullableBooleanConverter() });
            }
            return menuItem;
        }

        private void FillSubMenu(MenuItem menuItem, BarSubItem subItem)
        {
            menuItem.Items.Clear();
            foreach (BarItemLink link in subItem.ItemLinks)
                AddIfAny(menuItem.Items, CreateMenuItem(link));
        }

        private object CreateToolBarControl(BarItemLink link)
        {
            BarItem item = Resolve(link);
            if (item == null)
                return null;

            var edit = item as BarEditItem;
            if (edit != null)
                return CreateEditor(edit, link);

            if (item is BarSubItem)
            {
                var menu = new Menu();
                menu.Items.Add(CreateMenuItem(link));
                return menu;
            }

            ButtonBase button;
            var check = item as BarCheckItem;
            if (check != null)
            {
                button = new ToggleButton();
                button.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = check, Mode = BindingMode.TwoWay });
            }
            else
            {
                button = new Button();
            }
            BindCommand(button, item);
            if (item.Glyph != null)
                button.Content = CreateGlyph(item);
            else
                button.SetBinding(ContentControl.ContentProperty, new Binding("Content") { Source = item });
            button.SetBinding(ToolTipProperty, new Binding("Content") { Source = item });
            return button;
        }

        private static void BindCommand(FrameworkElement control, BarItem item)
        {
            bool isMenuItem = control is MenuItem;
            control.SetBinding(isMenuItem ? MenuItem.CommandProperty : ButtonBase.CommandProperty,
                new Binding("Command") { Source = item });
            control.SetBinding(isMenuItem ? MenuItem.CommandParameterProperty : ButtonBase.CommandParameterProperty,
                new Binding("CommandParameter") { Source = item });
        }

        private static Image CreateGlyph(BarItem item)
        {
            var image = new Image { Width = 16, Height = 16 };
            image.SetBinding(Image.SourceProperty, new Binding("Glyph") { Source = item });
            return image;
        }

        private static FrameworkElement CreateEditor(BarEditItem item, BarItemLink link)
        {
            FrameworkElement editor = item.EditSettings != null ? item.EditSettings.CreateEditor() : new TextEdit();
            if (!double.IsNaN(item.EditWidth))
                editor.Width = item.EditWidth;
            DependencyProperty editValueProperty = editor is ComboBoxEdit ? ComboBoxEdit.EditValueProperty : TextEdit.EditValueProperty;
            editor.SetBinding(editValueProperty, new Binding("EditValue") { Source = item, Mode = BindingMode.TwoWay });
            editor.SetBinding(ToolTipProperty, new Binding("Content") { Source = item });

            var editLink = link as BarEditItemLink;
            if (editLink != null)
                editLink.Editor = editor;
            editor.Loaded += (sender, e) => item.OnEditorLoaded();
            return editor;
        }

        /// <summary>Shows a three-state check (bool?) on a two-state one.</summary>
        private class NullableBooleanConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value is bool && (bool)value;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value;
            }
        }
    }

    public class BarManagerCategory : FrameworkContentElement
    {
    }
}
