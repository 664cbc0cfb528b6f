/*
 * Text editor for grid cells whose code-behind adds one behavior: a triple click selects all of
 * its text.
 */
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.MathControl {
    /// <summary>
    /// Interaction logic for GridCellEditor.xaml
    /// </summary>
    public partial class GridCellEditor {

        public GridCellEditor() {

            InitializeComponent();
        }

        private void TextEdit_PreviewMouseDown(object sender, MouseButtonEventArgs e) {

            // Acts only on the third click of a run, so single and double clicks keep the editor's
            // default handling.
            if (e.ClickCount == 3) {

                SelectAll();
            }
        }
    }
}
