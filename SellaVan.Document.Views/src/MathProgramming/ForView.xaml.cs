/*
 * Builds a WPF user control from XAML and, through InnerChild, lets IMathRegionLookControl callers
 * reach the ContentControl nested in that markup.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathProgramming {
    
    /// <summary>
    /// ForView
    /// </summary>
    public partial class ForView : UserControl, IMathRegionLookControl {
        
        /// <summary>
        /// ForView
        /// </summary>
        public ForView() {
            // Loads the markup and sets innerControl, which InnerChild returns.
            this.InitializeComponent();
        }
        
        public System.Windows.Controls.ContentControl InnerChild {
            get {
                return this.innerControl;
            }
        }
    }
}
