/*
 * Modal dialog that wraps a single colour chooser. The caller seeds SelectedColor, usually through
 * the colour constructor, then calls ShowDialog and reads SelectedColor back only when ShowDialog
 * returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Markup;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;

namespace SellaVan.UI.Wpf.Controls.ColorPicker
{
    /// <summary>
    /// Advanced window for color selection
    /// </summary>
    public partial class AdvancedColorPickerDialog : DXWindow
    {
        public Color SelectedColor
        {
            get { return selectedColor.Color; }
            set { selectedColor.Color = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public AdvancedColorPickerDialog()
        {
            this.InitializeComponent();
        }

        /// <param name="defaultColor">default opening color</param>
        public AdvancedColorPickerDialog(System.Windows.Media.Color defaultColor) : this()
        {
            SelectedColor = defaultColor;
        }

        /// <summary>
        /// Finish with returning true
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true is what makes ShowDialog return true. Closing the
            // window any other way leaves the result false, so callers keep their old colour.
            DialogResult = true;
            this.Close();
        }
    }
}
