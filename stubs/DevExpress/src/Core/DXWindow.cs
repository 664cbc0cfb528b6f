// Stand-in for DevExpress WPF Core: DXWindow, the base of the program's windows; a plain WPF Window.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    public class DXWindow : Window
    {
    }
}
