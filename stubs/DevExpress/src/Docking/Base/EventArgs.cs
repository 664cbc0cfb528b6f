// Stand-in for DevExpress WPF Docking: the arguments of the layout manager's events.
using System.Windows;

namespace DevExpress.Xpf.Docking.Base
{
    public class DockItemActivatedEventArgs : RoutedEventArgs
    {
        public DockItemActivatedEventArgs(BaseLayoutItem item)
        {
            Item = item;
        }

        public BaseLayoutItem Item { get; private set; }
    }

    public class ItemCancelEventArgs : RoutedEventArgs
    {
        public ItemCancelEventArgs(BaseLayoutItem item)
        {
            Item = item;
        }

        public BaseLayoutItem Item { get; private set; }

        public bool Cancel { get; set; }
    }
}
