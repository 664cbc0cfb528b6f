/*
 * Drives print generation for a document surface through the printing library's SimpleLink. The
 * constructor works out the top offset of every page, sets paper kind, orientation and margins,
 * and declares one detail record per page. When the library asks for a detail, linkCreateDetail
 * has CanvasPage build that page's grid, which the shared DataTemplate displays through its
 * binding to Value. The page offsets and the CanvasPage are created once per link and reused for
 * every detail.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using DevExpress.Xpf.Printing;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Printing;
using SellaVan.Document.Model;

namespace SellaVan.Model.Services.Printing.DocumentPaginator
{
    /// <summary>
    /// Represents a simple Link, which creates the print document page by page
    /// converting a Canvas instance to the XAML DataTemplate markup
    /// </summary>
    public class CanvasLink : SimpleLink
    {
        #region Fields

        private const string DataTemplateXml = 
            @"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" 
                              xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" x:Key=""PrintingTemplate"">
               <ContentControl Content=""{Binding Path=Value}""/>
             </DataTemplate>";
        private static readonly DataTemplate CanvasDataTemplate;

        private IDocumentEntity document;
        private IEnumerable<IRegion> regions;
        private List<double> pagesTops;
        private CanvasPage canvasPage;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the <see cref="CanvasLink"/> class.
        /// </summary>
        static CanvasLink()
        {
            // The template is parsed once for all links; the XAML is plain ASCII, so ASCII
            // encoding keeps it intact for the reader.
            byte[] bytes = Encoding.ASCII.GetBytes(DataTemplateXml);
            using (MemoryStream stream = new MemoryStream(bytes))
                CanvasDataTemplate = System.Windows.Markup.XamlReader.Load(stream) as DataTemplate;
        }

        public CanvasLink(IDocumentEntity document, IRegionContainer regionContainer)
        {
            this.document = document;
            regions = regionContainer.RegionCollection;
            IPageGrid pageGrid = document.Page.Copy(true);
            Size pageSize = pageGrid.Size;
            Rect pageGridBounds = 
                SellaVan.Document.Model.Printing.Helpers.PageGridHelper.CalculatePageGridBounds(regionContainer, pageGrid);
            
            pagesTops = InitPagesTops(pageGrid, pageGridBounds.Size);
            InitPaper(pageGrid);
            base.CreateDetail += new EventHandler<DevExpress.Xpf.Printing.CreateAreaEventArgs>(linkCreateDetail);
            PrintingSystem.PageSettingsChanged += PrintingSystem_PageSettingsChanged;
            Detail = CanvasDataTemplate;
            // There is one detail per entry in pagesTops, so pagesTops must be filled before this
            // line and before CanvasPage receives the same count as its page total.
            DetailCount = pagesTops.Count;
            canvasPage = new CanvasPage(document, pageGrid.PageHeaderFooter, pageGrid.PaperModel.Margins, pageSize, DetailCount);
        }

        void PrintingSystem_PageSettingsChanged(object sender, EventArgs e)
        {
           
        }

        #endregion

        #region Private Methods

        private void InitPaper(IPageGrid pageGrid)
        {
            PaperKind = (PaperKind)pageGrid.PaperModel.PaperCode;
            Landscape = pageGrid.PaperModel.Landscape;
            Thickness margins = pageGrid.PaperModel.Margins;            
            // Left and right come from the paper model and are truncated to whole numbers; top and
            // bottom are the header and footer distances from the page edges.
            Margins = new Margins((int)margins.Left, (int)margins.Right,
                document.Page.PageHeaderFooter.HeaderFromTop,
                document.Page.PageHeaderFooter.FooterFromBottom);
            MinMargins = Margins;
        }

        private void linkCreateDetail(object sender, CreateAreaEventArgs e)
        {
            // DetailIndex serves both as the zero-based page number and as the index into
            // pagesTops.
            e.Data = new Wrapper<Grid>(canvasPage.GetCanvasContent(regions, pagesTops, e.DetailIndex));            
        }

        private List<double> InitPagesTops(IPageGrid pageGrid, Size canvasSize)
        {
            List<double> pagesTops = new List<double>();
            // Example: a canvas height of 2500 with offsets 1000, 2000 and 3000 gives [0, 1000,
            // 2000], which is three pages; the loop stops at the first offset at or past the
            // height.
            pagesTops.Add(0);
            IEnumerable<double> tops = pageGrid.CalculateTopOffsets(canvasSize.Height);
            foreach (double y in tops) {
                if (y >= canvasSize.Height)
                    break;
                pagesTops.Add(y);
            }

            return pagesTops;
        }

        #endregion
    }
}
