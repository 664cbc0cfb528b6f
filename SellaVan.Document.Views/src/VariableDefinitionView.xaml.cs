/*
 * A WPF user control built from its XAML markup, whose inner content control is exposed read-only
 * through the math-region look interface.
 */
namespace SellaVan.Document.Views.Regions {
    using System.Windows.Controls;

    /// <summary>
    /// VariableDefinitionView
    /// </summary>
    public partial class VariableDefinitionView : UserControl, SellaVan.Document.Views.Interfaces.IMathRegionLookControl {

        /// <summary>
        /// VariableDefinitionView
        /// </summary>
        public VariableDefinitionView() {
            // Builds the XAML tree and assigns innerControl; without this call, InnerChild returns
            // null.
            this.InitializeComponent();
        }

        /// <summary>
        /// Inner Child
        /// </summary>
        public ContentControl InnerChild {
            get {
                return this.innerControl;
            }
        }
    }
}
