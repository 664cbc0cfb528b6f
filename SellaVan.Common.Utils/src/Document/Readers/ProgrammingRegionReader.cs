/*
 * Rebuilds a programming control region (if, else-if, else, end-if, assignment-if, for, while,
 * next or exit-for) from its XML element. Read first picks the region kind from the type attribute
 * and rebuilds any embedded math expressions from named properties. Only then does it apply the
 * shared region settings and the stored font onto the finished region's look. Each embedded
 * expression is read into a fresh math expression region whose id is taken from the stored
 * element.
 */
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers.Attributes;

namespace SellaVan.Common.Utils.Document.Readers
{
    [EntityReader("Programming", true, DocumentReadWriteType.Native)]
    internal class ProgrammingRegionReader : RegionReader, IRegionReader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgrammingRegionReader"/> class.
        /// </summary>
        /// <param name="info"><see cref="RegionReaderInfo"/>.</param>
        public ProgrammingRegionReader(RegionReaderInfo info)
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
            // The region must exist before common parameters and the font can be applied to it; an
            // unrecognized type yields null here.
            var region = ReadProgrammingRegion(regionElement);
            this.ReadCommonParams(regionElement, region);
            var fontReader = new FontReader();
            fontReader.Read(regionElement, region.Look);
            return region;
        }

        private static IProgrammingRegion ReadProgrammingRegion(XElement regionElement)
        {
            IMathExpressionRegion condition;
            IMathExpressionRegion startExpression;
            IMathExpressionRegion endExpression;
            IMathExpressionRegion counterExpression;
            IMathExpressionRegion stepExpression;
            IMathExpressionRegion variable;

            // The region element must carry a type attribute whose value matches one of the case
            // labels exactly, since a string switch compares case-sensitively.
            string regionType = regionElement.Attribute("type").Value;
            switch (regionType)
            {
                case "ProgrammingIf":
                    condition = ReadProgrammingExpression(regionElement, "Condition");
                    return FactoryLibrary.Factory<IRegionFactory>().IfRegion(condition);
                // Else, end-if, next and exit-for carry no expressions and are created from the
                // factory alone.
                case "ProgrammingElse":
                    return FactoryLibrary.Factory<IRegionFactory>().ElseRegion();
                case "ProgrammingElseIf":
                    condition = ReadProgrammingExpression(regionElement, "Condition");
                    return FactoryLibrary.Factory<IRegionFactory>().ElseIfRegion(condition);
                case "ProgrammingEndIf":
                    return FactoryLibrary.Factory<IRegionFactory>().EndIfRegion();
                // The assignment-if stores two expressions, read as Variable then Condition and
                // passed to the factory in that order.
                case "ProgrammingIfWithAssignment":
                    variable = ReadProgrammingExpression(regionElement, "Variable");
                    condition = ReadProgrammingExpression(regionElement, "Condition");
                    return FactoryLibrary.Factory<IRegionFactory>().IfWithAssignmentRegion(variable, condition);
                // A for loop needs four expressions, each read from its own named property and
                // passed to the factory in Counter, Start, End, Step order.
                case "ProgrammingFor":
                    counterExpression = ReadProgrammingExpression(regionElement, "Counter");
                    startExpression = ReadProgrammingExpression(regionElement, "Start");
                    endExpression = ReadProgrammingExpression(regionElement, "End");
                    stepExpression = ReadProgrammingExpression(regionElement, "Step");
                    return FactoryLibrary.Factory<IRegionFactory>().ForRegion(counterExpression, startExpression, endExpression, stepExpression);
                case "ProgrammingWhile":
                    var conditionExpression = ReadProgrammingExpression(regionElement, "Condition");
                    return FactoryLibrary.Factory<IRegionFactory>().WhileRegion(conditionExpression);
                case "ProgrammingNext":
                    return FactoryLibrary.Factory<IRegionFactory>().NextRegion();
                case "ProgrammingExitFor":
                    return FactoryLibrary.Factory<IRegionFactory>().ExitForRegion();
                // Unknown types return null rather than throwing.
                default:
                    return null;
            }
        }

        private static IMathExpressionRegion ReadProgrammingExpression(XElement regionElement, string propertyName)
        {
            // The XPath is built by concatenation, so for propertyName "Condition" it becomes
            // properties/property[@name='Condition']/region, selecting the first matching nested
            // region element.
            var mathRegionElement = regionElement.XPathSelectElement("properties/property[@name='" + propertyName + "']/region");
            var mathExpression = FactoryLibrary.Factory<IRegionFactory>().MathExpressionRegion();
            // The token at the head of the new region's container is removed before reading, so
            // afterwards the container holds only what the stored math element provides.
            mathExpression.TokenContainer.Remove(mathExpression.TokenContainer.Tokens.First);
            // The id is updated from the stored region element before the math tokens are read
            // into the expression.
            RegionHelper.UpdateRegionId(mathExpression, mathRegionElement);
            var mathElement = MathExpressionReader.GetMathToken(mathRegionElement, "math");
            var mathExpressionReader = new MathExpressionReader();
            mathExpressionReader.ReadMathExpression(mathExpression, mathElement);
            return mathExpression;
        }
    }
}
