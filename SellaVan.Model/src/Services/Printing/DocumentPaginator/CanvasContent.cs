/*
 * Builds the body of one printed page, which is the strip of the document surface between a page's
 * top offset and the next page's top. The constructor sizes the canvas, clips it to the strip's
 * height, optionally adds a frame, and then calls PopulateRegions. PopulateRegions selects the
 * regions that intersect the strip, copies them, adapts the copies for printing through
 * PrintingRegionsConverter, and places their visual content on this canvas in page-relative
 * coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Model.Services.Printing.Helpers;

namespace SellaVan.Model.Services.Printing.DocumentPaginator
{
    /// <summary>
    /// The page's content as a Canvas instance
    /// </summary>
    internal class CanvasContent : Canvas
    {
        #region Fields

        IDocumentEntity document;
        IEnumerable<IRegion> regions;
        Rect contentBounds;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CanvasContent"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="regions">The regions.</param>
        /// <param name="pageBounds">The page bounds.</param>
        /// <param name="contentHeight">The content height.</param>
        internal CanvasContent(IDocumentEntity document, IEnumerable<IRegion> regions, Rect pageBounds,
            double contentHeight, bool frameVisible)
        {
            this.document = document;
            this.regions = regions;
            // contentBounds keeps the page's top offset in document coordinates, but its height is
            // cut to the strip that belongs to this page; PopulateRegions uses both to select and
            // shift regions.
            contentBounds = pageBounds;
            contentBounds.Height = contentHeight;
            this.Width = pageBounds.Width - 2;
            this.Height = pageBounds.Height - 2;
            
            Rect rect = new Rect(contentBounds.Size);
            // Clipping to the strip's size hides any part of a region that extends into the next
            // page's strip; such a region also intersects that strip, so it is drawn again on the
            // next page.
            Clip = new RectangleGeometry(rect);
            
            if(frameVisible)
            {
                UIElement frameElement = PrintCanvasHelper.GetFrameElement(rect);
                Children.Add(frameElement);
            }

            PopulateRegions();
        }

        #endregion

        #region Private methods

        private void PopulateRegions()
        {
           
            IEnumerable<IRegion> regionsOnThePage = regions.Where(region => contentBounds.IntersectsWith(ContainerManagerUtils.GetBounds(region)));
            ICanvasContainerRegion canvas = FactoryLibrary.Factory<IRegionFactory>().CanvasContainerRegion();
            IEnumerable<IRegion> copiedRegions = new CopyRegions(document, String.Empty, DocumentReadWriteType.Read).Copy(regionsOnThePage, canvas, false);
            copiedRegions = new PrintingRegionsConverter(contentBounds).Convert(copiedRegions);
            
            foreach (IRegion region in copiedRegions)
            {
                Rect regionBounds = ContainerManagerUtils.GetBounds(region);
                // The copy is detached from the temporary container before its content is added
                // here, because a WPF element can have only one parent.
                canvas.RegionCollection.Remove(region);
                Children.Add(region.Content);
                // Only the vertical position is shifted: a region at document top 1250, on a page
                // whose strip starts at 1000, is placed at 250, while its left stays as in the
                // document.
                Canvas.SetTop(region.Content, regionBounds.Top - contentBounds.Top);
                Canvas.SetLeft(region.Content, regionBounds.Left);
            }
        }

        #endregion
    }
}
