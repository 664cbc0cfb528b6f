using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Printing.UI;
using DevExpress.Xpf.Core;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Model.Services.Printing
{
    /// <summary>
    /// Interaction logic for DocumentPrintPreview.xaml
    /// </summary>
    public partial class DocumentPrintPreview : DXWindow
    {
        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentPrintPreview"/> class.
        /// </summary>
        public DocumentPrintPreview()
        {
            InitializeComponent();
        }

        #endregion
    }
}
