using System;
using System.Windows;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Printing.Helpers
{
    /// <summary>
    /// Helpers for laying a container's regions out on the page grid.
    /// </summary>
    public static class PageGridHelper
    {
        /// <summary>
        /// Gets the extent to paginate: from the container's origin to the bottom of its lowest
        /// region, at least as wide as the grid's printing area.
        /// </summary>
        public static Rect CalculatePageGridBounds(IRegionContainer regionContainer, IPageGrid pageGrid)
        {
            Rect regionsBounds = ContainerManagerUtils.GetBounds(regionContainer.Regions);

            return new Rect(0, 0, Math.Max(pageGrid.Width, regionsBounds.Right), regionsBounds.Bottom);
        }
    }
}
