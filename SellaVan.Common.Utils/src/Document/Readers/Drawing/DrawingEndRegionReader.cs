/*
 * Reads the marker that closes a drawing; unlike the begin marker it carries no name, so only the
 * common region parameters and the font are read onto a factory-made end region.
 */
using System.Xml.Linq;
using SellaVan.Common.Regions;
using SellaVan.Common.Document;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils.Document.Readers.Attributes;

namespace SellaVan.Common.Utils.Document.Readers.Drawing
{
    [EntityReader(EntityTypes.DrawingEndRegion, true, DocumentReadWriteType.Reading)]
    class DrawingEndRegionReader : RegionReader, IRegionReader
    {
        public DrawingEndRegionReader(RegionReaderInfo info) : base(info)
        {
        }

        public IRegion Read(XElement regionElement)
        {
            var drawingEndRegion = FactoryLibrary.Factory<IRegionFactory>().DrawingEndRegion();
            ReadCommonParams(regionElement, drawingEndRegion);

            new FontReader().Read(regionElement, drawingEndRegion.Look);

            return drawingEndRegion;
        }
    }
}
