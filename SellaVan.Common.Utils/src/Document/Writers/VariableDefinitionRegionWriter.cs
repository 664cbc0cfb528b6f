/*
 * Saves a variable definition region: the common region element, its font look, and its inner math
 * expression. The expression is nested inside a property element typed as MathExpression and is
 * written by a MathExpressionWriter that has its own info object.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.VariableDefinition;
using SellaVan.Common.Utils.Document.Helpers;
using System.Xml.Linq;

namespace SellaVan.Common.Utils.Document.Writers
{
    internal class VariableDefinitionRegionWriter : RegionWriter, IRegionWriter
    {
        public VariableDefinitionRegionWriter(RegionWriterInfo info) : base(info) {}        

        public XElement Write(IRegion region)
        {
            XElement regionElement = Write(region, IVariableDefinitionRegionXmlNames.VariableDefinition);
            IVariableDefinitionRegion variableDefinitionRegion = (IVariableDefinitionRegion)region;

            FontWriter fontWriter = new FontWriter();
            fontWriter.Write(variableDefinitionRegion.Look, regionElement);

            XElement propertiesElement = regionElement.Element(DocumentXml.NewPropertiesElementName());                
            propertiesElement.Add(WriteMathExpression(variableDefinitionRegion.VariableDefinition));

            return regionElement;
        }

        private XElement WriteMathExpression(IMathExpressionRegion mathExpression)
        {
            XElement mathExpressionElement = DocumentXml.NewPropertyElement(IVariableDefinitionRegionXmlNames.VariableDefinition, new XAttribute("type", "MathExpression"));

            // CanvasPath is left null here, unlike the info objects built in
            // RegionCollectionWriter. The inner expression is nested under the property element
            // instead of being added as a separate region.
            RegionWriterInfo regionWriterInfo = new RegionWriterInfo() { Document = Info.Document, DocumentTranslation = Info.DocumentTranslation, Standard = Info.Standard };

            MathExpressionWriter mathExpressionWriter = new MathExpressionWriter(regionWriterInfo);
            mathExpressionElement.Add(mathExpressionWriter.Write(mathExpression));
            
            return mathExpressionElement;
        }
    }
}
