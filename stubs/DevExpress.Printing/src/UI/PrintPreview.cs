// Stand-in for DevExpress WPF Printing: PrintPreview shows the document of a printing system (a WPF
// DocumentViewer, with its zoom and print buttons; printing goes through the link, on its orientation and paper).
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

        protected override void OnPrintCommand()
        {
            if (printingSystem != null)
                printingSystem.Link.Print();
            else
                base.OnPrintCommand();
        }
    }
}
