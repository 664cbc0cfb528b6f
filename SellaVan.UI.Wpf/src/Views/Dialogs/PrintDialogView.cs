/*
 * Wraps the WPF print dialog, keeping a paginator and an orientation and presetting that
 * orientation in the print ticket. It prints the paginator under the resource Document description
 * only when the dialog returns true, so a null result counts as cancel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace SellaVan.UI.Wpf.Views.Dialogs
{
    public class PrintDialogView : FrameworkElement
    {
        private DocumentPaginator DocumentPaginator { get; set; }

        private bool Landscape { get; set; }

        public PrintDialogView(DocumentPaginator documentPaginator, bool landscape)
        {            
            DocumentPaginator = documentPaginator;
            Landscape = landscape;
        }

        public void ShowDialog()
        {
            PrintDialog printDialog = new PrintDialog()
            {
                PrintTicket = { PageOrientation = Landscape ? System.Printing.PageOrientation.Landscape : System.Printing.PageOrientation.Portrait }
            };

            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintDocument(DocumentPaginator, SellaVan.Common.Utils.Properties.Resources.Document);
            }
        }
    }
}
