/*
 * Writes the region that closes a drawing as a base region element named DrawingEndRegion plus its
 * font properties; unlike the begin region, it stores no drawing name.
 */
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Drawing;

namespace SellaVan.Common.Utils.Document.Writers.Drawing {
	internal class DrawingEndRegionWriter : RegionWriter, IRegionWriter {

        public DrawingEndRegionWriter(RegionWriterInfo info)
            : base(info) {
        }

        #region IRegionWriter Members

        public XElement Write(IRegion region) {

            XElement regionElement = Write(region, "DrawingEndRegion");

            var drawingRegion = (IDrawingEndRegion)region;
            new FontWriter().Write(drawingRegion.Look, regionElement);

            return regionElement;
        }

        #endregion

    }

}
