// Stand-in for DevExpress WPF Docking: the layout items. A LayoutPanel shows its content under a caption;
// a DocumentPanel is a panel of a DocumentGroup (a tab with a close button).
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    public abstract class BaseLayoutItem : ContentControl
    {
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(
            "Caption", typeof(object), typeof(BaseLayoutItem));

        public object Caption
        {
            get { return GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        /// <summary>The group that holds this item.</summary>
        public new LayoutGroup Parent { get; internal set; }
    }

    public class LayoutPanel : BaseLayoutItem
    {
        public LayoutPanel()
        {
            AllowClose = true;
            AllowFloat = true;
            AllowHide = true;
        }

        /// <summary>A panel has no close button in this stand-in; the options are kept as values.</summary>
        public bool AllowClose { get; set; }

        public bool AllowFloat { get; set; }

        public bool AllowHide { get; set; }
    }

    public class DocumentPanel : LayoutPanel
    {
        public static readonly DependencyProperty ShowCloseButtonProperty = DependencyProperty.Register(
            "ShowCloseButton", typeof(bool), typeof(DocumentPanel), new PropertyMetadata(true));

        public bool ShowCloseButton
        {
            get { return (bool)GetValue(ShowCloseButtonProperty); }
            set { SetValue(ShowCloseButtonProperty, value); }
        }
    }
}
