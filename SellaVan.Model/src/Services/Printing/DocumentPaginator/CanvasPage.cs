/*
 * Assembles a single printed page as a grid: a header band, the page body from CanvasContent and a
 * footer band, stacked on one canvas and covered by a transparent overlay. The document,
 * header/footer settings, margins, page size and total page count are fixed in the constructor and
 * reused for every page that CanvasLink requests. Each band is arranged right after it is created,
 * so its size is settled before the page canvas is sized from it.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.IO;
using System.Text;
using System.Windows.Markup;
using System.Windows;
using DevExpress.Xpf.Printing;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Printing;

namespace SellaVan.Model.Services.Printing.DocumentPaginator
{
    /// <summary>
    /// The page as a Canvas instance
    /// </summary>
    internal class CanvasPage
    {
        #region Fields

        private const string ControlTemplateFormat = @"<ControlTemplate 
                xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" 
                xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml""
                xmlns:dxp=""http://schemas.devexpress.com/winfx/2008/xaml/printing"">{0}</ControlTemplate>";

        IDocumentEntity document;
        IPageHeaderFooter pageHeaderFooter;
        Thickness printingMargins;        
        Size pageSize;
        /// <summary>
        /// Total page count, passed to every header and footer for the page-count placeholder.
        /// </summary>
        int pageCount;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CanvasPage"/> class.
        /// </summary>
        internal CanvasPage(IDocumentEntity document, IPageHeaderFooter pageHeaderFooter, Thickness printingMargins,
            Size pageSize, int pageCount)
        {
            this.document = document;
            this.pageHeaderFooter = pageHeaderFooter;
            this.printingMargins = printingMargins;
            this.pageSize = pageSize;
            this.pageCount = pageCount;
        }

        #endregion

        #region Internal methods

        internal Grid GetCanvasContent(IEnumerable<IRegion> regions, List<double> pagesTops, int pageNumber)
        {
            // the page content
            double top = pagesTops[pageNumber];
            Rect pageBounds = new Rect(0, top, pageSize.Width, pageSize.Height);
            // The body height is the distance to the next page's top, or the full page height on
            // the last page; with tops [0, 1000, 2000], page 1 gets 1000 and page 2 gets
            // pageSize.Height.
            double contentHeight = (pageNumber >= pagesTops.Count - 1) ? pageSize.Height : pagesTops[pageNumber + 1] - top;
            CanvasContent content = new CanvasContent(document, regions, pageBounds, contentHeight, pageHeaderFooter.PageFrameVisible);
            //need to call Arrange to get actual width / height
            content.Arrange(new Rect(0, 0, content.Width, content.Height));

            // get the header & footer
            CanvasHeaderFooter header = GetHeader(pageNumber);
            CanvasHeaderFooter footer = GetFooter(pageNumber);

            // The header stays at the canvas origin, so only the body and the footer need explicit
            // offsets.
            Canvas canvas = new Canvas
            {                    
                Width = content.Width,
                Height = header.Height + content.Height + footer.Height
            };

            canvas.Children.Add(content);
            Canvas.SetTop(content, header.Height);
            canvas.Children.Add(header);
            canvas.Children.Add(footer);
            // The footer is placed one full page height below the header, not the body's clipped
            // height, so it sits at the same position on every page even when the body strip is
            // shorter.
            Canvas.SetTop(footer, header.Height + pageBounds.Height);

            return MakeReadonly(canvas);
       }

        #endregion

        #region Private Methods

        private CanvasHeaderFooter GetHeader(int pageNumber)
        {
            // The first-page header is used only for page index 0, and only when the settings ask
            // for a different first page.
            IHeaderFooter header = pageHeaderFooter.DifferrentFirstPage && pageNumber == 0 ?
                pageHeaderFooter.HeaderFirstPage : pageHeaderFooter.Header;

            // The band height is the top margin minus the header's distance from the top,
            // converted from print pixels to device-independent pixels; a margin of 100 with a
            // distance of 40 gives 60 print pixels before conversion, and a negative result
            // collapses the band to zero.
            double height = DPIHelper.ConvertPrintPixelsToDIPixels(printingMargins.Top - pageHeaderFooter.HeaderFromTop);
            Rect headerBounds = new Rect(0, 0, pageSize.Width, height > 0 ? height : 0);
            CanvasHeaderFooter canvasHeader = new CanvasHeaderFooter(document, pageNumber, pageCount, header,
                headerBounds, pageHeaderFooter.HeaderFrameVisible);
            canvasHeader.Arrange(new Rect(0, 0, canvasHeader.Width, canvasHeader.Height));

            return canvasHeader;
        }

        private CanvasHeaderFooter GetFooter(int pageNumber)
        {
            IHeaderFooter footer = pageHeaderFooter.DifferrentFirstPage && pageNumber == 0 ?
                pageHeaderFooter.FooterFirstPage : pageHeaderFooter.Footer;

            // The footer uses the same calculation as the header, with the bottom margin and the
            // footer's distance from the bottom.
            double height = DPIHelper.ConvertPrintPixelsToDIPixels(printingMargins.Bottom - pageHeaderFooter.FooterFromBottom);
            Rect footerBounds = new Rect(0, 0, pageSize.Width, height > 0 ? height : 0);
            CanvasHeaderFooter canvasFooter = new CanvasHeaderFooter(document, pageNumber, pageCount, footer,
                footerBounds, pageHeaderFooter.FooterFrameVisible);
            canvasFooter.Arrange(new Rect(0, 0, canvasFooter.Width, canvasFooter.Height));

            return canvasFooter;
        }

        /// <summary>
        /// Converts an XAML element into corresponding ControlTemplate
        /// by creating a custom ControlTemplate with the given body and loading it from XAML
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private ControlTemplate BuildHeaderFooterTemplate(object element)
        {
            string controlTemplateXml = string.Format(ControlTemplateFormat, XamlWriter.Save(element));
            byte[] bytes = Encoding.ASCII.GetBytes(controlTemplateXml);
            using (MemoryStream stream = new MemoryStream(bytes))
                return XamlReader.Load(stream) as ControlTemplate;
        }

        /// <summary>
        /// Ensures the given Canvas container instance will lead to read-only print document 
        /// by additionally putting in the Grid container an invisible Canvas instance above it
        /// </summary>
        /// <param name="canvas"></param>
        /// <returns></returns>
        private Grid MakeReadonly(Canvas canvas)
        {
            // The overlay is added after the page canvas, so it is drawn on top; a transparent
            // brush, unlike no background, makes it hit-testable, so it takes the mouse input over
            // the whole page.
            return new Grid
            {
                Children =
                {
                    canvas,
                    new Canvas
                    {
                        Background = System.Windows.Media.Brushes.Transparent,
                        Width = canvas.Width,
                        Height = canvas.Height
                    }
                }
            };
        }
        
        #endregion
    }
}
