// Stand-in for DevExpress WPF Bars: a bar (a toolbar, or the main menu), where it docks (BarDockInfo), and the
// container a form may place for bars (BarContainerControl).
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    public enum BarContainerType
    {
        None,
        Top,
        Bottom,
        Left,
        Right,
        Floating
    }

    [ContentProperty("ItemLinks")]
    public class Bar : FrameworkContentElement
    {
        public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register(
            "Visible", typeof(bool), typeof(Bar), new PropertyMetadata(true));

        public Bar()
        {
            ItemLinks = new BarItemLinkCollection();
            DockInfo = new BarDockInfo();
        }

        public string Caption { get; set; }

        /// <summary>The bar is shown as the window's main menu.</summary>
        public bool IsMainMenu { get; set; }

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        public BarDockInfo DockInfo { get; set; }

        public BarItemLinkCollection ItemLinks { get; }
    }

    public class BarCollection : ObservableCollection<Bar>
    {
    }

    /// <summary>Where a bar docks: the container (by type or name), its row and its column in it.</summary>
    public class BarDockInfo : DependencyObject
    {
        public static readonly DependencyProperty RowProperty = DependencyProperty.Register(
            "Row", typeof(int), typeof(BarDockInfo), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ColumnProperty = DependencyProperty.Register(
            "Column", typeof(int), typeof(BarDockInfo), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public BarDockInfo()
        {
            ContainerType = BarContainerType.Top;
            ContainerName = string.Empty;
        }

        public BarContainerType ContainerType { get; set; }

        public string ContainerName { get; set; }

        public int Row
        {
            get { return (int)GetValue(RowProperty); }
            set { SetValue(RowProperty, value); }
        }

        public int Column
        {
            get { return (int)GetValue(ColumnProperty); }
            set { SetValue(ColumnProperty, value); }
        }

        /// <summary>Kept as a value: a WPF tool bar tray places its bars itself.</summary>
        public double Offset { get; set; }

        /// <summary>Kept as a value: bars do not float in this stand-in.</summary>
        public Point FloatBarOffset { get; set; }

        public double FloatBarWidth { get; set; }
    }

    /// <summary>A place in a form where the bars of its ContainerType dock.</summary>
    public class BarContainerControl : ToolBarTray
    {
        public BarContainerType ContainerType { get; set; }
    }
}
