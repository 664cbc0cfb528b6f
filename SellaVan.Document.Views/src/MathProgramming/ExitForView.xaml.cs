/*
 * Builds a WPF user control from its XAML and, for IMathRegionLookControl, gives callers the inner
 * ContentControl that the markup declares.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathProgramming {
    
    /// <summary>
    /// ExitForView
    /// </summary>
    public partial class ExitForView : UserControl, IMathRegionLookControl {
        
        /// <summary>
        /// ExitForView
        /// </summary>
        public ExitForView() {
            // InitializeComponent loads the markup and assigns innerControl, which InnerChild
            // reads.
            this.InitializeComponent();
        }
        
        public System.Windows.Controls.ContentControl InnerChild {
            get {
                return this.innerControl;
            }
        }
    }
}
