// Stand-in for DevExpress WPF Printing: SimpleLink builds a printable document of DetailCount pages, asking
// CreateDetail for each page's data and showing it through the Detail template on a page of the link's paper
// (PaperKind, Landscape, Margins); PrintingSystem holds the built document, Print sends it to a printer on a
// ticket of the link's orientation and paper.
using System;
using System.Drawing.Printing;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DevExpress.Xpf.Printing
{
    public class CreateAreaEventArgs : EventArgs
    {
        public CreateAreaEventArgs(int detailIndex)
        {
            DetailIndex = detailIndex;
        }

        public int DetailIndex { get; private set; }

        /// <summary>The data the Detail template shows for this page.</summary>
        public object Data { get; set; }
    }

    /// <summary>Hands a value to a data template (as its Value).</summary>
    public class Wrapper<T>
    {
        public Wrapper(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }

    /// <summary>Holds the document a link built.</summary>
    public class PrintingSystem
    {
        public event EventHandler PageSettingsChanged;

        public FixedDocument Document { get; internal set; }

        /// <summary>The link that built the document (its Print serves the print preview's print button).</summary>
        internal SimpleLink Link { get; set; }

        internal void OnPageSettingsChanged()
        {
            if (PageSettingsChanged != null)
                PageSettingsChanged(this, EventArgs.Empty);
        }
    }

    public class SimpleLink
    {
        private const double DipsPerHundredthInch = 96.0 / 100.0;

        private PaperKind paperKind = PaperKind.Letter;
        private bool landscape;
        private Margins margins = new Margins(100, 100, 100, 100);

        public SimpleLink()
        {
            PrintingSystem = new PrintingSystem { Link = this };
            MinMargins = new Margins(0, 0, 0, 0);
            DocumentName = "Document";
        }

        public event EventHandler<CreateAreaEventArgs> CreateDetail;

        public PrintingSystem PrintingSystem { get; private set; }

        public DataTemplate Detail { get; set; }

        public int DetailCount { get; set; }

        public string DocumentName { get; set; }

        public PaperKind PaperKind
        {
            get { return paperKind; }
            set { paperKind = value; PrintingSystem.OnPageSettingsChanged(); }
        }

        public bool Landscape
        {
            get { return landscape; }
            set { landscape = value; PrintingSystem.OnPageSettingsChanged(); }
        }

        /// <summary>Page margins, in hundredths of an inch.</summary>
        public Margins Margins
        {
            get { return margins; }
            set { margins = value; PrintingSystem.OnPageSettingsChanged(); }
        }

        public Margins MinMargins { get; set; }

        /// <summary>Builds the document's pages (always at once: the argument asks for building in the background).</summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            var document = new FixedDocument();
            for (int index = 0; index < DetailCount; index++)
            {
                var args = new CreateAreaEventArgs(index);
                if (CreateDetail != null)
                    CreateDetail(this, args);

                var detail = new ContentPresenter { Content = args.Data, ContentTemplate = Detail };
                detail.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                Size pageSize = GetPageSize(detail.DesiredSize);

                var page = new FixedPage { Width = pageSize.Width, Height = pageSize.Height };
                FixedPage.SetLeft(detail, margins.Left * DipsPerHundredthInch);
                FixedPage.SetTop(detail, margins.Top * DipsPerHundredthInch);
                page.Children.Add(detail);
                page.Measure(pageSize);
                page.Arrange(new Rect(pageSize));

                var content = new PageContent();
                ((System.Windows.Markup.IAddChild)content).AddChild(page);
                document.Pages.Add(content);
            }
            PrintingSystem.Document = document;
        }

        /// <summary>Sends the document to a printer the user chooses, offering the link's orientation and paper.</summary>
        public void Print()
        {
            if (PrintingSystem.Document == null)
                CreateDocument(false);
            var dialog = new PrintDialog();
            dialog.PrintTicket.PageOrientation = landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
            PageMediaSize mediaSize;
            if (PaperSizes.TryGetMediaSize(paperKind, out mediaSize))
                dialog.PrintTicket.PageMediaSize = mediaSize;
            if (dialog.ShowDialog() == true)
                dialog.PrintDocument(PrintingSystem.Document.DocumentPaginator, DocumentName);
        }

        private Size GetPageSize(Size contentSize)
        {
            Size size;
            if (!PaperSizes.TryGetSize(paperKind, out size))
            {
                size = new Size(contentSize.Width + (margins.Left + margins.Right) * DipsPerHundredthInch,
                                contentSize.Height + (margins.Top + margins.Bottom) * DipsPerHundredthInch);
                return size;
            }
            return landscape ? new Size(size.Height, size.Width) : size;
        }
    }
}
