/*
 * A reference reader for printing. It loads content in Printing mode, then applies the per-block
 * collapsed states stored with the reference.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Utils.Document.Readers.Reference
{
    [EntityReader(EntityTypes.Reference, true, DocumentReadWriteType.Printing)]
    class ReferenceReaderPrintable : ReferenceReader
    {
        public ReferenceReaderPrintable(RegionReaderInfo info) : base(info)
        {
        }

        protected override RegionCollectionReader GetRegionCollectionReader(string canvasPath)
        {
            return new RegionCollectionReader(canvasPath, Info.Standard, Info.DocumentTranslation, Info.PageGrid, string.Empty, DocumentReadWriteType.Printing);
        }

        protected override void ProcessBlocks(XElement propertiesElement, IReferenceRegion referenceRegion)
        {
            var blocks = ReferenceUtils.GetAllBlocks(referenceRegion);

            // Without a BlocksCollapsed property, the blocks keep the collapsed state they were
            // loaded with.
            var propBlockCollapsedElement = propertiesElement.XPathSelectElement(@"property[@name='BlocksCollapsed']");
            if (propBlockCollapsedElement == null)
                return;

            var count = 0;
            // Blocks are matched to properties by position: the first block reads property 0 and
            // the third reads property 2. The stored order must therefore match the order
            // GetAllBlocks returns.
            foreach (IBlockRegion block in blocks)
            {
                var collapsed = DocumentXml.GetPropertyValueBool(propBlockCollapsedElement, count.ToString());
                block.Collapsed = collapsed;

                count++;
            }
        }
    }
}
