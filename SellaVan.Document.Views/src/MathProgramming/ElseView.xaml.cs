using System.Windows.Controls;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathProgramming {
    
    /// <summary>
    /// ElseView
    /// </summary>
    public partial class ElseView : UserControl, IMathRegionLookControl {
        
        /// <summary>
        /// ElseView
        /// </summary>
        public ElseView() {
            // Loads the XAML and fills innerControl, which InnerChild reads.
            this.InitializeComponent();
        }
        
        public System.Windows.Controls.ContentControl InnerChild {
            get {
                return this.innerControl;
            }
        }
    }
}
