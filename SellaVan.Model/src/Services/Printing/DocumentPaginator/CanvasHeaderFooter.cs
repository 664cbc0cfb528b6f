/*
 * Renders one page header or footer as a canvas split into left, center and right thirds, each
 * holding rich text from the matching part of the header/footer definition. Before each part
 * becomes a rich text element on an inner canvas, placeholders in its RTF are replaced with the
 * document name, its folder, the page number, the page count, the file's last write date and time,
 * and the current date and time. The document name, path, page number and count are captured in
 * the constructor and read later by the placeholder replacement.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Printing;
using SellaVan.Common.Document;
using SellaVan.Common.Surface;
using SellaVan.Document.Model.Printing.Helpers;
using SellaVan.Model.Services.Printing.Helpers;

namespace SellaVan.Model.Services.Printing.DocumentPaginator
{
    /// <summary>
    /// The page's header/footer as a Canvas instance
    /// </summary>
    internal class CanvasHeaderFooter : Canvas
    {
        #region Fields

        private Canvas internalCanvas;
        
        #endregion

        #region Properties

        internal string DocumentName { get; private set; }
        internal string DocumentPath { get; private set; }
        internal int PageNumber { get; private set; }
        internal int PageCount { get; private set; }

        #endregion

        #region Constructors

        internal CanvasHeaderFooter(IDocumentEntity document, int pageNumber, int pageCount, IHeaderFooter headerFooter,
            Rect headerFooterBounds, bool frameVisible)
        {
            DocumentName = document.Info.Name;
            DocumentPath = document.Path;
            PageNumber = pageNumber;
            PageCount = pageCount;

            Width = headerFooterBounds.Width;
            Height = headerFooterBounds.Height;
            
            Rect rect = new Rect(headerFooterBounds.Size);
            Clip = new RectangleGeometry(rect);

            if (frameVisible)
            {
                UIElement frameElement = PrintCanvasHelper.GetFrameElement(rect);
                Children.Add(frameElement);                
            }

            // The inner canvas holds the three text parts and receives the export settings below;
            // it is separate from the optional frame, which is added directly to this canvas.
            internalCanvas = new Canvas
            {
                Width = Width,
                Height = Height
            };
            Children.Add(internalCanvas);

            PopulateHeaderFooter(headerFooter, headerFooterBounds);
            ExportSettings.SetBorderThickness(internalCanvas, new Thickness());
            ExportSettings.SetTargetType(internalCanvas, TargetType.Panel);
        }

        #endregion

        #region Private Methods

        private void PopulateHeaderFooter(IHeaderFooter headerFooter, Rect headerFooterBounds)
        {
            // Example: a band 600 wide gives thirds of 200, so the parts span 0–200, 200–400 and
            // 400–600; the right part is anchored to the right edge rather than placed at twice
            // the width.
            double width = headerFooterBounds.Width / 3;
            Rect leftRect = new Rect(0, 0, width, headerFooterBounds.Height);
            Rect centerRect = new Rect(width, 0, width, headerFooterBounds.Height);
            Rect rightRect = new Rect(headerFooterBounds.Width - width, 0, width, headerFooterBounds.Height);

            AddPartOfHeaderFooter(headerFooter.LeftContent.RtfText, leftRect);
            AddPartOfHeaderFooter(headerFooter.CenterContent.RtfText, centerRect);
            AddPartOfHeaderFooter(headerFooter.RightContent.RtfText, rightRect);

        }

        private void AddPartOfHeaderFooter(string rtfText, Rect partBounds)
        {
            string newText = ReplacePredefinedVariables(rtfText);
            
            // to have inner margins
            Rect rectWithMargins = PrintCanvasHelper.InflateRect(partBounds, -2, -4);
            
            UIElement rtfElement = PrintCanvasHelper.GetRichTextBoxElement(newText, rectWithMargins);
            internalCanvas.Children.Add(rtfElement);
            Canvas.SetTop(rtfElement, rectWithMargins.Top);
            Canvas.SetLeft(rtfElement, rectWithMargins.Left);
        }

        private string ReplacePredefinedVariables(string rtfText)
        {
            StringBuilder sb = new StringBuilder(rtfText);
            sb.Replace("#f#", DocumentName);
            sb.Replace("#p#", GetRtfDocumentPath(DocumentPath));
            // PageNumber is the zero-based detail index, so the first page prints as 1.
            sb.Replace("#n#", (PageNumber + 1).ToString()); //page number
            sb.Replace("#nn#", PageCount.ToString()); //page count

            //date and time of last save
            DateTime lastSavedDateTime = GetLastSavedDateTime(DocumentName, DocumentPath);
            sb.Replace("#fd#", lastSavedDateTime.ToShortDateString());
            sb.Replace("#ft#", lastSavedDateTime.ToLongTimeString());

            //current date and time
            DateTime now = DateTime.Now;
            sb.Replace("#d#", now.ToShortDateString());
            sb.Replace("#t#", now.ToLongTimeString());

            return sb.ToString();
        }

        private static string GetRtfDocumentPath(string documentPath)
        {
            StringBuilder sb = new StringBuilder(Path.GetDirectoryName(documentPath));
            // Each backslash in the folder is doubled, which is the RTF escape for a literal
            // backslash, and is followed by group markup, so the path survives insertion into the
            // RTF text; only the folder is inserted, not the file name.
            sb.Replace(@"\", @"\\}{\cf0 ");
            return sb.ToString();
        }

        private static DateTime GetLastSavedDateTime(string fileName, string filePath)
        {
            // The path is rebuilt from the folder of DocumentPath and DocumentName, and the time
            // is read from disk each time a band is built, so it reflects the file as stored at
            // print time and not any unsaved edits.
            FileInfo fi = new FileInfo(string.Format("{0}{1}{2}",
                Path.GetDirectoryName(filePath), Path.DirectorySeparatorChar, fileName));
            return fi.LastWriteTime;
        }

        #endregion
    }
}
