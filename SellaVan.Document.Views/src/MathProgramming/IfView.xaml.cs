/*
 * Builds a WPF user control from its markup and gives out the ContentControl named innerControl
 * through InnerChild, as IMathRegionLookControl requires.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathProgramming {
    
    /// <summary>
    /// IfView
    /// </summary>
    public partial class IfView : UserControl, IMathRegionLookControl {
        
        /// <summary>
        /// IfView
        /// </summary>
        public IfView() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Read-only, so callers can change what the ContentControl holds but cannot replace the
        /// control itself.
        /// </summary>
        public System.Windows.Controls.ContentControl InnerChild {
            get {
                return this.innerControl;
            }
        }
    }
}
