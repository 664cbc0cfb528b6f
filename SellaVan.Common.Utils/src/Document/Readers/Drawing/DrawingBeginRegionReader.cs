/*
 * Reads the marker that opens a drawing. The drawing's name is stored as a nested math expression
 * region inside the DrawingName property. That expression is read first and handed to the factory
 * to create the begin region, and the common parameters and font are applied afterwards.
 */
using System.Linq;
using System.Xml.Linq;
using SellaVan.Common.Regions;
using SellaVan.Common.Document;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Utils.Document.Readers.Drawing
{
    [EntityReader(EntityTypes.DrawingBeginRegion, true, DocumentReadWriteType.Reading)]
    class DrawingBeginRegionReader : RegionReader, IRegionReader
    {
        public DrawingBeginRegionReader(RegionReaderInfo info) : base(info)
        {
        }

        public IRegion Read(XElement regionElement)
        {
            var propertiesElement = regionElement.Element(XmlTagNames.Properties);
            var variableRegionElement = DocumentXml.GetPropertyElement(propertiesElement, XmlPropNames.DrawingName).Element(XmlTagNames.Region);
            var variableRegion = ReadMathExpression(variableRegionElement);
            var drawingBeginRegion = FactoryLibrary.Factory<IRegionFactory>().DrawingBeginRegion(variableRegion);
            ReadCommonParams(regionElement, drawingBeginRegion);

            new FontReader().Read(regionElement, drawingBeginRegion.Look);

            return drawingBeginRegion;
        }

        static IMathExpressionRegion ReadMathExpression(XElement variableRegionElement)
        {
            var variableRegion = FactoryLibrary.Factory<IRegionFactory>().MathExpressionRegion();

            // The first token of the new expression is removed before the stored tokens are read,
            // so it does not come before them.
            variableRegion.TokenContainer.Remove(variableRegion.TokenContainer.Tokens.First);
            // The stored region's id is applied first; the tokens are then read from its Math
            // element.
            RegionHelper.UpdateRegionId(variableRegion, variableRegionElement);

            XElement mathElement = MathExpressionReader.GetMathToken(variableRegionElement, XmlTagNames.Math);
            new MathExpressionReader().ReadMathExpression(variableRegion, mathElement);

            return variableRegion;
        }
    }
}
