/*
 * Writes the region that opens a drawing: a base region element named DrawingBeginRegion, its
 * font, and a DrawingName property whose content is the drawing name written as a math expression.
 */
using System.Xml.Linq;
using SellaVan.Common.Drawing;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers.Drawing {
	internal class DrawingBeginRegionWriter : RegionWriter, IRegionWriter {

        public DrawingBeginRegionWriter(RegionWriterInfo info)
            : base(info) {
        }

        #region IRegionWriter Members

        public XElement Write(IRegion region) {

            XElement regionElement = Write(region, "DrawingBeginRegion");

            var drawingRegion = (IDrawingBeginRegion)region;
            new FontWriter().Write(drawingRegion.Look, regionElement);

            XElement nameElement = DocumentXml.NewPropertyElement("DrawingName", new XAttribute("type", "MathExpression"));
            regionElement.Element("properties").Add(nameElement);

            // A fresh info that carries only the document, translation and standard is handed to
            // the math expression writer; no other member of Info is carried over.
            var writerInfo = new RegionWriterInfo {
                Document = Info.Document,
                DocumentTranslation = Info.DocumentTranslation,
                Standard = Info.Standard
            };
            nameElement.Add(new MathExpressionWriter(writerInfo).Write(drawingRegion.DrawingName));


            return regionElement;
        }

        #endregion

    }

}
