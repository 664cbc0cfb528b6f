/*
 * Builds a WPF user control from its XAML markup and gives out the markup's inner ContentControl
 * through InnerChild, as IMathRegionLookControl requires.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathProgramming {
    
    /// <summary>
    /// ElseIfView
    /// </summary>
    public partial class ElseIfView : UserControl, IMathRegionLookControl {
        
        /// <summary>
        /// ElseIfView
        /// </summary>
        public ElseIfView() {
            // Loads the markup and assigns the innerControl field that InnerChild returns.
            this.InitializeComponent();
        }
        
        public System.Windows.Controls.ContentControl InnerChild {
            get {
                return this.innerControl;
            }
        }
    }
}
