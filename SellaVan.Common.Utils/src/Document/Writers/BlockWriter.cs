/*
 * Serializes a block region. The base writer creates the Block element, and the block's settings
 * are appended as properties. Its child regions are written by a new RegionCollectionWriter into a
 * nested regions element, so blocks inside blocks recurse through the same writers.
 */
using System.Xml.Linq;
using System.Globalization;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers
{
    internal class BlockWriter : RegionWriter, IRegionWriter
    {
        public BlockWriter(RegionWriterInfo info)
            : base(info)
        {
        }

        public XElement Write(IRegion region)
        {
            var regionElement = Write(region, "Block");

            // The cast throws for any region that is not a block.
            var blockRegion = (IBlockRegion)region;

            // Add properties.
            var properties = regionElement.Element("properties");
            // Height is taken from the block container's content, not from the block region
            // itself.
            properties.Add(
                             DocumentXml.NewPropertyElement("AllowExpand", blockRegion.AllowExpand),
                             DocumentXml.NewPropertyElement("Copyable", blockRegion.Copyable),
                             DocumentXml.NewPropertyElement("Collapsed", blockRegion.Collapsed),
                             DocumentXml.NewPropertyElement("Height", blockRegion.BlockContainer.Content.Height),
                             DocumentXml.NewPropertyElement("Locked", blockRegion.IsLocked),
                             DocumentXml.NewPropertyElement("LockTime", blockRegion.LockTime.ToString(CultureInfo.InvariantCulture)),
                             DocumentXml.NewPropertyElement("Password", blockRegion.Password),
                             DocumentXml.NewPropertyElement("ShowTimestamp", blockRegion.ShowTimestamp),
                             DocumentXml.NewPropertyElement("Title", blockRegion.Title));

            var regionsElement = new XElement("regions");
            // The regions element is attached before its children are written, so it sits after
            // properties inside the block element.
            regionElement.Add(regionsElement);

            var regionCollectionWriter = new RegionCollectionWriter(this.Info.CanvasPath, this.Info.Standard, this.Info.Document, regionsElement, this.Info.DocumentTranslation);

            regionCollectionWriter.Write(blockRegion.BlockContainer.RegionCollection);

            return regionElement;
        }
    }
}
