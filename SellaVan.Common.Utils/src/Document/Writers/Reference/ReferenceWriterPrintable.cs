/*
 * Writes the collapsed state of every block inside a reference region as numbered properties,
 * replacing the block step of the base reference writer in printable mode.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Regions;
namespace SellaVan.Common.Utils.Document.Writers.Reference
{
    internal class ReferenceWriterPrintable : ReferenceWriter
    {
        public ReferenceWriterPrintable(RegionWriterInfo info) : base(info)
        {
        }

        protected override void ProcessBlocks(System.Xml.Linq.XElement propertiesElement, IReferenceRegion referenceRegion)
        {
            List<IBlockRegion> blocks = ReferenceUtils.GetAllBlocks(referenceRegion);
            
            // Each flag is stored under its block's index, so the first block's flag goes under
            // "0" and the second under "1"; the order from GetAllBlocks decides which index each
            // block gets.
            var blocksParent = DocumentXml.NewPropertyElement(IReferenceRegionXmlNames.BlocksCollapsed);           
            propertiesElement.Add(blocksParent);
            for (int i = 0; i < blocks.Count; i++)
            {
                blocksParent.Add(DocumentXml.NewPropertyElement(i.ToString(), blocks[i].Collapsed));
            }
        }
    }
}
