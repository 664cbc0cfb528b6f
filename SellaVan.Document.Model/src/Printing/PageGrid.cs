namespace SellaVan.Document.Model.Printing
{
    using SellaVan.Common.Regions;
    using SellaVan.Common.Regions.MathExpression.MathTokens;
    using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
    using SellaVan.Common.Surface;
    using SellaVan.Common.Utils;
    using SellaVan.Common.Utils.Printing;
    using SellaVan.Document.Model.Surface;
    using SellaVan.Document.Views.Regions.MathExpression.Areas;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;

    public class PageGrid : IPageGrid
    {
        private Size printingBounds;

        public event EventHandler PrintingBoundsChanged = delegate { };
        private void RaisePrintingBoundsChanged()
        {
            if (this.PrintingBoundsChanged != null)
            {
                this.PrintingBoundsChanged(this, EventArgs.Empty);
            }
        }

        public Size PrintingBounds
        {
            get { return this.printingBounds; }
            private set
            {
                this.printingBounds = value;
                this.RaisePrintingBoundsChanged();
            }
        }

        public Size Size
        {
            get { return DPIHelper.ConvertPrintSizeToDISize(this.printingBounds); }
        }

        public double Width
        {
            get { return this.Size.Width; }
        }

        private IPaperModel paperModel;
        public IPaperModel PaperModel
        {
            get { return this.paperModel; }
            set
            {
                this.paperModel = value;
                this.SetPrintingBounds();
            }
        }

        private void SetPrintingBounds()
        {
            this.PrintingBounds = this.PaperModel.PrintingSize;
        }

        public IPageHeaderFooter PageHeaderFooter { get; set; }

        public ReadOnlyCollection<double> PageBreaks
        {
            get { return this.pageBreaks.AsReadOnly(); }
        }

        private readonly List<double> pageBreaks = new List<double>();
        private readonly List<IRegion> pageBreakRegions = new List<IRegion>();

        public PageGrid()
        {
            this.PaperModel = FactoryLibrary.Factory<IPrintingFactory>().PaperModel();
            this.PageHeaderFooter = FactoryLibrary.Factory<IPrintingFactory>().PageHeaderFooter();
        }

        public void AddPageBreak(IRegion region)
        {
            if (!this.pageBreakRegions.Contains(region))
            {
                this.pageBreakRegions.Add(region);
            }
            this.SortPageBreaks();
        }

        public void RemovePageBreak(IRegion region)
        {
            this.pageBreakRegions.Remove(region);
            this.SortPageBreaks();
        }

        public void UpdatePageBreak()
        {
            this.SortPageBreaks();
        }

        public IPageGrid Copy(bool includePageBreaks)
        {
            PageGrid pageGrid = new PageGrid
            {
                PaperModel = FactoryLibrary.Factory<IPrintingFactory>().PaperModel(PaperModel.PaperSize, PaperModel.Margins, PaperModel.PaperCode, PaperModel.Landscape),
                PageHeaderFooter = FactoryLibrary.Factory<IPrintingFactory>().PageHeaderFooter(PageHeaderFooter)
            };
            if (includePageBreaks)
            {
                this.pageBreakRegions.ForEach(region => pageGrid.AddPageBreak(region));
            }
            return pageGrid;
        }

        private void SortPageBreaks()
        {
            lock (this)
            {
                this.pageBreaks.Clear();
                foreach (IRegion region in this.pageBreakRegions)
                {
                    Double location = ContainerManagerUtils.GetLocation(region).Y;
                    if (!this.pageBreaks.Contains(location))
                    {
                        this.pageBreaks.Add(location);
                    }
                }
                this.pageBreaks.Sort();
            }
            this.RaisePrintingBoundsChanged();
        }

        public IEnumerable<double> CalculateTopOffsets(double bottomMargin)
        {
            List<double> rows = new List<double>();
            rows.Clear();

            double currentPosition = GridLinePosition(0, this.Size.Height);
            rows.Add(currentPosition);

            // fill the rows up until the size of the list is greater than the 
            // number needed to fill the margined space.
            while (currentPosition <= bottomMargin)
            {
                currentPosition = GridLinePosition(currentPosition, this.Size.Height);
                rows.Add(currentPosition);
            }
            return rows;
        }

        /// <summary>
        /// Determines the position for the next grid line.
        /// </summary>
        /// <param name="currentPosition">The current position.</param>
        /// <param name="gridSize">Size of the grid.</param>
        /// <returns></returns>
        private double GridLinePosition(double currentPosition, double gridSize)
        {
            // we want to add from the current position the grid size e.g IPgSize bit.
            //  but also have a PageBreak feature.   We don't want to cross over a page 
            //  break once we shall be forcing a new page - thus printing empty lines!
            double nextPosition = currentPosition + gridSize;

            double nextPageBreak = this.PageBreaks.FirstOrDefault(x => x > currentPosition);

            // if the next position is beyond a page break then use the page break 
            //  instead, that way we stay within the page... provided a page break has been 
            //  defined.
            if (nextPosition > nextPageBreak && nextPageBreak != 0)
            {
                nextPosition = nextPageBreak;
            }
            return nextPosition;
        }
    }
}
