/*
 * Builds a WPF user control from its markup and gives out the inner ContentControl declared there,
 * through InnerChild, to code that works with IMathRegionLookControl.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathProgramming {
    
    /// <summary>
    /// EndIfView
    /// </summary>
    public partial class EndIfView : UserControl, IMathRegionLookControl {
        
        /// <summary>
        /// EndIfView
        /// </summary>
        public EndIfView() {
            this.InitializeComponent();
        }
        
        public System.Windows.Controls.ContentControl InnerChild {
            get {
                // Returns the same ContentControl instance the markup created, not a new one.
                return this.innerControl;
            }
        }
    }
}
