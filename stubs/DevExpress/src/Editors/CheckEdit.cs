// Stand-in for DevExpress WPF Editors: CheckEdit, a check box (Content, IsChecked).
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class CheckEdit : CheckBox
    {
    }
}
