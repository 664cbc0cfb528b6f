// Stand-in for DevExpress WPF Bars: bar items (buttons, check buttons, sub-menus, editors) and their links.
// An item is declared once in BarManager.Items; each link (in a bar, a sub-menu) shows it there.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Bars
{
    [ContentProperty("Content")]
    public abstract class BarItem : FrameworkContentElement
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            "Content", typeof(object), typeof(BarItem));

        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            "Command", typeof(ICommand), typeof(BarItem));

        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
            "CommandParameter", typeof(object), typeof(BarItem));

        public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register(
            "Glyph", typeof(ImageSource), typeof(BarItem));

        protected BarItem()
        {
            Links = new ReadOnlyObservableCollection<BarItemLink>(LinkList);
        }

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public ImageSource Glyph
        {
            get { return (ImageSource)GetValue(GlyphProperty); }
            set { SetValue(GlyphProperty, value); }
        }

        /// <summary>The manager whose Items hold this item.</summary>
        public BarManager Manager { get; internal set; }

        /// <summary>The links that show this item.</summary>
        public ReadOnlyObservableCollection<BarItemLink> Links { get; }

        internal readonly ObservableCollection<BarItemLink> LinkList = new ObservableCollection<BarItemLink>();

        /// <summary>Creates a new link to this item.</summary>
        public BarItemLink CreateLink()
        {
            BarItemLink link = NewLink();
            link.Item = this;
            return link;
        }

        protected abstract BarItemLink NewLink();
    }

    public class BarButtonItem : BarItem
    {
        protected override BarItemLink NewLink()
        {
            return new BarButtonItemLink();
        }
    }

    /// <summary>A button that stays pressed; of the check items sharing a GroupIndex (0 or more) one at most is checked.</summary>
    public class BarCheckItem : BarItem
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked", typeof(bool?), typeof(BarCheckItem),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsCheckedChanged));

        public BarCheckItem()
        {
            GroupIndex = -1;
        }

        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public int GroupIndex { get; set; }

        protected override BarItemLink NewLink()
        {
            return new BarCheckItemLink();
        }

        private static void OnIsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (BarCheckItem)d;
            if (item.IsChecked != true || item.GroupIndex < 0 || item.Manager == null)
                return;
            foreach (BarItem other in item.Manager.Items)
            {
                var check = other as BarCheckItem;
                if (check != null && check != item && check.GroupIndex == item.GroupIndex)
                    check.IsChecked = false;
            }
        }
    }

    [ContentProperty("ItemLinks")]
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            ItemLinks = new BarItemLinkCollection();
        }

        public BarItemLinkCollection ItemLinks { get; }

        protected override BarItemLink NewLink()
        {
            return new BarSubItemLink();
        }
    }

    /// <summary>An item that shows an editor, as its EditSettings describe it; EditValue is the editor's value.</summary>
    public class BarEditItem : BarItem
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(
            "EditValue", typeof(object), typeof(BarEditItem),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        private RoutedEventHandler loaded;
        private bool isLoaded;

        public BarEditItem()
        {
            EditWidth = double.NaN;
        }

        /// <summary>Raised when EditValue changes.</summary>
        public event RoutedEventHandler EditValueChanged;

        /// <summary>Raised once, when the editor of the item's first shown link is loaded.</summary>
        public new event RoutedEventHandler Loaded
        {
            add { loaded += value; }
            remove { loaded -= value; }
        }

        public BaseEditSettings EditSettings { get; set; }

        public double EditWidth { get; set; }

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        protected override BarItemLink NewLink()
        {
            return new BarEditItemLink();
        }

        internal void OnEditorLoaded()
        {
            if (isLoaded)
                return;
            isLoaded = true;
            if (loaded != null)
                loaded(this, new RoutedEventArgs(FrameworkContentElement.LoadedEvent, this));
        }

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (BarEditItem)d;
            if (item.EditValueChanged != null)
                item.EditValueChanged(item, new RoutedEventArgs());
        }
    }

    public abstract class BarItemLink : DependencyObject
    {
        private BarItem item;

        /// <summary>The name of the linked item in BarManager.Items (XAML).</summary>
        public string BarItemName { get; set; }

        public BarItem Item
        {
            get { return item; }
            internal set
            {
                if (item != null)
                    item.LinkList.Remove(this);
                item = value;
                if (item != null && !item.LinkList.Contains(this))
                    item.LinkList.Add(this);
            }
        }
    }

    public class BarButtonItemLink : BarItemLink
    {
    }

    public class BarCheckItemLink : BarItemLink
    {
    }

    public class BarSubItemLink : BarItemLink
    {
    }

    public class BarEditItemLink : BarItemLink
    {
        /// <summary>The editor this link shows.</summary>
        public FrameworkElement Editor { get; internal set; }
    }

    /// <summary>Links of a bar or a sub-menu; a link taken out leaves its item's Links.</summary>
    public class BarItemLinkCollection : ObservableCollection<BarItemLink>
    {
        protected override void ClearItems()
        {
            foreach (BarItemLink link in this)
                link.Item = null;
            base.ClearItems();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Item = null;
            base.RemoveItem(index);
        }
    }

    public class BarItemCollection : ObservableCollection<BarItem>
    {
    }
}
