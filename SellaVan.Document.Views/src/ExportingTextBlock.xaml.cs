using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions
{
    /// <summary>
    /// Interaction logic for ExportingTextBlock.xaml
    /// </summary>
    public partial class ExportingTextBlock: TextBlock
    {
        public ExportingTextBlock()
        {
            this.InitializeComponent();
        }
    }
}
