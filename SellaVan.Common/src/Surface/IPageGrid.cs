/*
 * Models the page layout: the paper model, the page size and width, printing bounds with a change
 * event, page breaks tied to regions, and header and footer settings. Page breaks are added or
 * removed for each region, refreshed by UpdatePageBreak, and exposed as a read-only collection of
 * doubles. CalculateTopOffsets returns offsets for a given bottom margin.
 */
using SellaVan.Common.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace SellaVan.Common.Surface
{
    /// <summary>
    /// This class contains information about the page parameters.
    /// </summary>
    public interface IPageGrid
    {
        void AddPageBreak(IRegion region);
        void RemovePageBreak(IRegion region);
        void UpdatePageBreak();

        /// <summary>
        /// The includePageBreaks parameter defaults to false.
        /// </summary>
        IPageGrid Copy(Boolean includePageBreaks = false);

        Size PrintingBounds { get; }
        event EventHandler PrintingBoundsChanged;
        Size Size { get; }
        double Width { get; }

        IPaperModel PaperModel { get; set; }

        IEnumerable<double> CalculateTopOffsets(double bottomMargin);
        ReadOnlyCollection<double> PageBreaks { get; }
        IPageHeaderFooter PageHeaderFooter { get; set; }
    }
}
