/*
 * Rebuilds a variable definition region from XML. The stored VariableDefinition property is read
 * into a math expression region, which the factory wraps into a definition region. The common
 * region settings and the stored font are then applied to that region. The expression is read into
 * a fresh math expression region that takes its id from the stored element.
 */
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Regions.VariableDefinition;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers.Attributes;

namespace SellaVan.Common.Utils.Document.Readers
{
    [EntityReader("VariableDefinition", true, DocumentReadWriteType.Native)]
    internal class VariableDefinitionRegionReader : RegionReader, IRegionReader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariableDefinitionRegionReader"/> class.
        /// </summary>
        /// <param name="info"><see cref="RegionReaderInfo"/>.</param>
        public VariableDefinitionRegionReader(RegionReaderInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Reads the specified region element.
        /// </summary>
        /// <param name="regionElement">Region element <see cref="XElement"/>.</param>
        /// <returns>Instance of <see cref="IRegion"/>.</returns>
        public IRegion Read(XElement regionElement)
        {
            var region = ReadVariableDefinitionRegion(regionElement);
            // Common parameters and the font need the finished region, so they follow its
            // construction.
            this.ReadCommonParams(regionElement, region);
            var fontReader = new FontReader();
            fontReader.Read(regionElement, region.Look);
            return region;
        }

        private static IVariableDefinitionRegion ReadVariableDefinitionRegion(XElement regionElement)
        {
            // For this property the XPath becomes
            // properties/property[@name='VariableDefinition']/region.
            var variableDefinition = ReadProgrammingExpression(regionElement, "VariableDefinition");
            return FactoryLibrary.Factory<IRegionFactory>().DefineVariableRegion(variableDefinition);
        }

        private static IMathExpressionRegion ReadProgrammingExpression(XElement regionElement, string propertyName)
        {
            var mathRegionElement = regionElement.XPathSelectElement("properties/property[@name='" + propertyName + "']/region");
            var mathExpression = FactoryLibrary.Factory<IRegionFactory>().MathExpressionRegion();
            // The head token of the new region's container is removed first, so after reading it
            // holds only the tokens from the stored math element.
            mathExpression.TokenContainer.Remove(mathExpression.TokenContainer.Tokens.First);
            RegionHelper.UpdateRegionId(mathExpression, mathRegionElement);
            var mathElement = MathExpressionReader.GetMathToken(mathRegionElement, "math");
            var mathExpressionReader = new MathExpressionReader();
            mathExpressionReader.ReadMathExpression(mathExpression, mathElement);
            return mathExpression;
        }
    }
}
