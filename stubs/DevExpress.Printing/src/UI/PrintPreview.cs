// Stand-in for DevExpress WPF Printing: PrintPreview shows the document of a printing system (a WPF
// DocumentViewer, with its zoom and print buttons).
using System.Windows.Controls;

namespace DevExpress.Xpf.Printing.UI
{
    public class PrintPreview : DocumentViewer
    {
        private PrintingSystem printingSystem;

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                printingSystem = value;
                Document = printingSystem != null ? printingSystem.Document : null;
            }
        }
    }
}
