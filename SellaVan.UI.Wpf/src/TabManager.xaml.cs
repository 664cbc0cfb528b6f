/*
 * Code-behind for a DevExpress DocumentGroup whose layout lives in its XAML; the constructor only
 * loads that markup.
 */
using System.Windows;
using SellaVan.Common.Utils;
using DevExpress.Xpf.Docking;

namespace SellaVan.UI.Wpf
{
    /// <summary>
    /// Interaction logic for TabManager.xaml
    /// </summary>
    public partial class TabManager : DocumentGroup
    {
        public TabManager()
        {
            InitializeComponent();
        }
    }
}
