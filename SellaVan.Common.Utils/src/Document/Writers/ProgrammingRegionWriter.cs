/*
 * Writes branch and loop blocks as region elements whose type attribute names the block kind,
 * along with the block's font. Conditions, loop counters, limits and steps are each written into a
 * named property by a nested MathExpressionWriter. As a result, every such expression carries its
 * own full MathExpression region element, with font, number format and MathML.
 */
using System;
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers
{
	internal class ProgrammingRegionWriter : RegionWriter, IRegionWriter
	{
		public ProgrammingRegionWriter(RegionWriterInfo info) : base(info)
		{
		}

		public XElement Write(IRegion region)
		{
			// No type name is passed here; WriteProgrammingRegion sets the type attribute once it
			// knows the concrete block kind.
			XElement regionElement = Write(region, null);

			var programmingRegion = (IProgrammingRegion)region;

			new FontWriter().Write(programmingRegion.Look, regionElement);

			WriteProgrammingRegion(programmingRegion, regionElement);

			return regionElement;
		}

		private void WriteProgrammingRegion(IProgrammingRegion programmingRegion, XElement regionElement)
		{
			XElement propertiesElement = regionElement.Element("properties");

			// The tests run in order and the first match wins; a region that matches none gets no
			// type attribute here and no expression properties.
			if (programmingRegion is IIfRegion)
			{
				regionElement.SetAttributeValue("type", "ProgrammingIf");
				WriteProgrammingExpression(((IIfRegion)programmingRegion).Condition, propertiesElement, "Condition");
			}
			else if (programmingRegion is IElseRegion)
			{
				regionElement.SetAttributeValue("type", "ProgrammingElse");
			}
			else if (programmingRegion is IElseIfRegion)
			{
				regionElement.SetAttributeValue("type", "ProgrammingElseIf");
				WriteProgrammingExpression(((IElseIfRegion)programmingRegion).Condition, propertiesElement, "Condition");
			}
			else if (programmingRegion is IEndIfRegion)
			{
				regionElement.SetAttributeValue("type", "ProgrammingEndIf");
			}
			else if (programmingRegion is IIfWithAssignmentRegion)
			{
				regionElement.SetAttributeValue("type", "ProgrammingIfWithAssignment");
				WriteProgrammingExpression(((IIfWithAssignmentRegion)programmingRegion).Variable, propertiesElement, "Variable");
				WriteProgrammingExpression(((IIfWithAssignmentRegion)programmingRegion).Condition, propertiesElement, "Condition");
			}
			else if (programmingRegion is IForRegion)
			{
				// A for loop writes its Counter, Start, End and Step properties in that order.
				regionElement.SetAttributeValue("type", "ProgrammingFor");
				WriteProgrammingExpression(((IForRegion)programmingRegion).Counter, propertiesElement, "Counter");
				WriteProgrammingExpression(((IForRegion)programmingRegion).Start, propertiesElement, "Start");
				WriteProgrammingExpression(((IForRegion)programmingRegion).End, propertiesElement, "End");
				WriteProgrammingExpression(((IForRegion)programmingRegion).Step, propertiesElement, "Step");
			}
			else if (programmingRegion is IWhileRegion)
			{
				regionElement.SetAttributeValue("type", "ProgrammingWhile");
				WriteProgrammingExpression(((IWhileRegion)programmingRegion).Condition, propertiesElement, "Condition");
			}
			else if (programmingRegion is INextRegion)
			{
				regionElement.SetAttributeValue("type", "ProgrammingNext");
			}
			else if (programmingRegion is IExitForRegion)
			{
				regionElement.SetAttributeValue("type", "ProgrammingExitFor");
			}
		}

		private void WriteProgrammingExpression(IMathExpressionRegion mathExpression, XElement propertiesElement, String name)
		{
			// The property is tagged with type MathExpression and holds the complete region
			// element from MathExpressionWriter.Write.
			var expressionElement = DocumentXml.NewPropertyElement(name, new[] { new XAttribute("type", "MathExpression") });
			propertiesElement.Add(expressionElement);

			// Only Document, DocumentTranslation and Standard are copied into the nested writer's
			// info; its other members keep their defaults.
			var writerInfo = new RegionWriterInfo { Document = Info.Document, DocumentTranslation = Info.DocumentTranslation, Standard = Info.Standard };
			expressionElement.Add(new MathExpressionWriter(writerInfo).Write(mathExpression));
		}
	}
}
