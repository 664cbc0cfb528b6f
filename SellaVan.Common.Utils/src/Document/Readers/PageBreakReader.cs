using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Readers.Attributes;

namespace SellaVan.Common.Utils.Document.Readers
{
    [EntityReader("PageBreak", false, DocumentReadWriteType.Native)]
    internal class PageBreakReader : RegionReader, IRegionReader
    {
        /// <summary>
        /// PageGrid.
        /// </summary>
        private IPageGrid pageGrid;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageBreakReader"/> class.
        /// </summary>
        /// <param name="info"><see cref="RegionReaderInfo"/>.</param>
        /// <param name="pageGrid"><see cref="IPageGrid"/>.</param>
        public PageBreakReader(RegionReaderInfo info, IPageGrid pageGrid)
            : base(info)
        {
            this.pageGrid = pageGrid;
        }

        /// <summary>
        /// Read.
        /// </summary>
        /// <param name="regionElement">Region element <see cref="XElement"/>.</param>
        /// <returns>Instance  of <see cref="IRegion"/>.</returns>
        public IRegion Read(XElement regionElement)
        {
            var region = FactoryLibrary.Factory<IRegionFactory>().PageBreak();
            region.PageGrid = this.pageGrid;
            this.ReadCommonParams(regionElement, region);

            return region;
        }
    }
}
