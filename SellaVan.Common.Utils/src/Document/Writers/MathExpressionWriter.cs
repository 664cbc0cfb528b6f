/*
 * Turns a formula's token tree into a MathML math element and, in the same pass, builds a flat
 * text form of it in the stringValue buffer. Write produces the full region element: font, then
 * the MatrixesLikeTables, NumberFormat and Hyperlink properties, then the MathML. WriteEditingLine
 * produces the same element for the editing line's tokens, without those properties.
 * FormulaToString returns only the text. Each WriteFormula call resets the buffer, WriteTokens and
 * WriteToken then recurse through container tokens, and every valued AddMathToken call appends its
 * value, so the buffer always holds the text of the last formula written.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SellaVan.Common.Constants;
using SellaVan.Common.Document;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;
using System.Text;

namespace SellaVan.Common.Utils.Document.Writers
{
	public class MathExpressionWriter : RegionWriter, IRegionWriter
  {
    /// <summary>
    /// Plain-text form of the formula last written. It is replaced in WriteFormula and appended to
    /// by the valued AddMathToken overload and by the explicit delimiters in WriteToken.
    /// </summary>
    private StringBuilder stringValue = new StringBuilder();

    /// <summary>
    /// Writer with no RegionWriterInfo, used by the static WriteFormula helper, which needs only
    /// the MathML and never calls the region-level Write.
    /// </summary>
    public MathExpressionWriter() : base(null)
    {
    }

    public MathExpressionWriter(RegionWriterInfo info) : base(info)
    {
    }

    /// <summary>
    /// Children are added in a fixed order: the region element and font from WriteRegionElement,
    /// then the MatrixesLikeTables, NumberFormat and Hyperlink properties, and last the math
    /// element. The region must be an IMathExpressionRegion or the cast throws
    /// InvalidCastException.
    /// </summary>
    public XElement Write(IRegion region)
    {
      XElement regionElement = WriteRegionElement(region);
      var mathExpressionRegion = (IMathExpressionRegion) region;
      WriteCommon(mathExpressionRegion, regionElement);
      WriteNumberFormat(mathExpressionRegion, regionElement);
      WriteHyperlink(mathExpressionRegion, regionElement);
      regionElement.Add(WriteFormula(mathExpressionRegion.TokenContainer.Tokens));
      return regionElement;
    }

    public static XElement WriteFormula(IMathExpressionRegion formula)
    {
      return new MathExpressionWriter().WriteFormula(formula.TokenContainer.Tokens);
    }

    /// <summary>
    /// Writes the formula only for its side effect on stringValue and discards the MathML; for
    /// example, tokens a, + and b give "a+b".
    /// </summary>
    public static string FormulaToString(IMathExpressionRegion formula, ICanvasSurface canvas)
    {
      var mathExpressionWriter = new MathExpressionWriter(null);
      mathExpressionWriter.WriteFormula(formula.TokenContainer.Tokens);
      return mathExpressionWriter.stringValue.ToString();
    }

    /// <summary>
    /// Gives the same region element as Write, but its math comes from the EditingLine tokens
    /// rather than TokenContainer, and no MatrixesLikeTables, NumberFormat or Hyperlink properties
    /// are added.
    /// </summary>
    public XElement WriteEditingLine(IRegion region)
    {
      XElement regionElement = WriteRegionElement(region);
      var mathExpressionRegion = (IMathExpressionRegion) region;
      regionElement.Add(WriteFormula(mathExpressionRegion.EditingLine.Tokens));
      return regionElement;
    }

    private XElement WriteRegionElement(IRegion region)
    {
      XElement regionElement = Write(region, "MathExpression");
      var mathExpressionRegion = (IMathExpressionRegion) region;
      new FontWriter().Write(mathExpressionRegion.Look, regionElement);
      return regionElement;
    }

    /// <summary>
    /// Requires the region element to already have a properties child; without one, Element returns
    /// null and the Add call throws.
    /// </summary>
    private static void WriteCommon(IMathExpressionRegion formula, XElement regionElement)
    {
      regionElement.Element("properties").Add(DocumentXml.NewPropertyElement("MatrixesLikeTables", formula.MatrixesLikeTables));
    }

    private static void WriteNumberFormat(IMathExpressionRegion formula, XElement regionElement)
    {
      // The format name is the NumberFormatNames member name that Enum.GetName finds, so a value
      // with no named member gives a null Name.
      regionElement.Element("properties").Add(DocumentXml.NewPropertyElement("NumberFormat", new[]
			{
				DocumentXml.NewPropertyElement("Name", Enum.GetName(typeof (NumberFormatNames), formula.ResultFormat.NumberFormat)),
				DocumentXml.NewPropertyElement("TrailingZeros", formula.ResultFormat.TrailingZeros),
				DocumentXml.NewPropertyElement("ExponentsAsE", formula.ResultFormat.ExponentsAsE),
				DocumentXml.NewPropertyElement("DecimalPlaces", formula.ResultFormat.DecimalPlaces)
			}));
    }

    private static void WriteHyperlink(IMathExpressionRegion formula, XElement regionElement)
    {
      // A region with no link gets no Hyperlink property at all, not an empty one.
      if (formula.Hyperlink == null)
        return;

      // OriginalString keeps the link as it was given, relative or absolute, and IsRelative
      // records how the region treats it.
      regionElement.Element("properties").Add(
        DocumentXml.NewPropertyElement("Hyperlink", new[]
			{
				DocumentXml.NewPropertyElement("Uri", formula.Hyperlink.OriginalString),
				DocumentXml.NewPropertyElement("IsRelative", formula.IsRelativeHyperlink)
			}));
    }

    private XElement WriteFormula(IEnumerable<IMathToken> tokens)
    {
      var xformula = new XElement(DocumentConstants.MathML + "math");
      // Resetting here makes stringValue hold only this formula's text, so the static helpers can
      // read it right after the call.
      stringValue = new StringBuilder();
      WriteTokens(tokens, xformula);
      return xformula;
    }

    private void WriteTokens(IEnumerable<IMathToken> tokens, XElement mathElement)
    {
      foreach (IMathToken token in tokens)
      {
        WriteToken(token, mathElement);
      }

    }

    private void WriteToken(IMathToken token, XElement mathElement)
    {
      // A symbol token is written as its parent, so the whole enclosing token is emitted in its
      // place.
      if (token is ISymbolToken)
      {
        token = token.Parent;
      }

      // The type tests run in this order and the first match wins; a token that matches none adds
      // nothing to either the XML or the text.
      if (token is ITextToken)
      {
        string text = ((ITextToken)token).GetText();
        double number;
        // double.TryParse under the current culture decides between number and identifier: "3", or
        // "2.5" where the culture uses a dot, becomes mn, while "x" or "a1" becomes mi.
        AddMathToken(mathElement,
                     double.TryParse(text, out number) ? "mn" : "mi",
                     text);
      }
      else if (token is IStringToken)
      {
        // String literals are quoted in both outputs, so abc becomes "abc" inside mtext and in the
        // text.
        string text = String.Format("\"{0}\"", (token as IStringToken).String.GetText());
        AddMathToken(mathElement, "mtext", text);
      }
      else if (token is IAssignmentToken)
      {
        AddMathToken(mathElement, "mo", "≔");
      }
      else if (token is IPlusToken)
      {
        AddMathToken(mathElement, "mo", "+");
      }
      else if (token is ILocalAssignmentToken)
      {
        AddMathToken(mathElement, "mo", "←");
      }
      else if (token is IUnknownOperationToken)
      {
        AddMathToken(mathElement, "mo", "?");
      }
      else if (token is IPlusWithLineBreakToken)
      {
        XElement child = AddMathToken(mathElement, "mrow");
        // The id marks this mrow as a plus with a line break, which tells it apart from a plain
        // grouping mrow.
        child.SetAttributeValue("id", "PlusWithLineBreak");
        WriteTokens(((IPlusWithLineBreakToken)token).Tokens, child);
      }
      else if (token is IMinusToken)
      {
        AddMathToken(mathElement, "mo", "-");
      }
      else if (token is IMultiplyToken)
      {
        AddMathToken(mathElement, "mo", "×");
      }
      else if (token is IDivToken)
      {
        // mfrac takes its first child as numerator and its second as denominator, so Dividend must
        // be written before Divisor; the text gets "a/b".
        XElement elemRet = AddMathToken(mathElement, "mfrac");
        WriteToken(((IDivToken)token).Dividend, elemRet);
        stringValue.Append("/");
        WriteToken(((IDivToken)token).Divisor, elemRet);
      }
      else if (token is IBracketToken)
      {
        XElement elemRet = AddMathToken(mathElement, "mfenced");
        // An empty separators attribute stops mfenced from showing commas between its child
        // elements.
        elemRet.SetAttributeValue("separators", "");
        stringValue.Append("(");
        WriteTokens(((IBracketToken)token).Tokens, elemRet);
        stringValue.Append(")");
      }
      else if (token is IOptionalParametersToken)
      {
        // Optional parameters are wrapped in braces both in MathML and in the text.
        XElement elemRet = AddMathToken(mathElement, "mfenced");
        elemRet.SetAttributeValue("open", "{");
        elemRet.SetAttributeValue("close", "}");
        elemRet.SetAttributeValue("separators", "");
        stringValue.Append("{");
        WriteTokens(((IOptionalParametersToken)token).Tokens, elemRet);
        stringValue.Append("}");
      }
      else if (token is ILinearContainerToken)
      {
        XElement child = AddMathToken(mathElement, "mrow");
        WriteTokens(((ILinearContainerToken)token).Tokens, child);
      }
      else if (token is IMatriceToken)
      {
        var matrice = (token as IMatriceToken);
        XElement elemRet = AddMathToken(mathElement, "mfenced");
        elemRet.SetAttributeValue("separators", "");
        XElement elemTable = AddMathToken(elemRet, "mtable");

        // A missing Width or Height is written as NaN, so both attributes are always present.
        object width = matrice.Properties["Width"] ?? double.NaN;
        elemTable.SetAttributeValue("Width", width);
        object height = matrice.Properties["Height"] ?? double.NaN;
        elemTable.SetAttributeValue("Height", height);

        // Cells are indexed from 1, so a 2-by-3 matrix is read from matrice[1,1] through
        // matrice[2,3], row by row. The text gets the cell texts back to back, with no brackets or
        // separators.
        for (int i = 1; i <= matrice.Rows; i++)
        {
          XElement elemRow = AddMathToken(elemTable, "mtr");
          for (int j = 1; j <= matrice.Columns; j++)
          {
            XElement elemColumn = AddMathToken(elemRow, "mtd");
            WriteToken(matrice[i, j], elemColumn);
          }
        }
      }
      else if (token is IIndexToken)
      {
        // For msub the first child is the indexed matrix and the second is the subscript, so the
        // order of the two calls matters.
        XElement elemRet = AddMathToken(mathElement, "msub");
        WriteToken(((IIndexToken)token).Matrix, elemRet);
        WriteToken(((IIndexToken)token).Index, elemRet);
      }
      else if (token is ICommaToken)
      {
        AddMathToken(mathElement, "mo", ",");
      }
      else if (token is IEqualToToken)
      {
        var elemRet = AddMathToken(mathElement, "mo", "=");
        // The id separates a comparison equals from the result equals written for IResultToken,
        // which has the same "=" text and no id.
        elemRet.SetAttributeValue("id", "Equal");
      }
      else if (token is ILessThanToken)
      {
        AddMathToken(mathElement, "mo", "<");
      }
      else if (token is IGreaterThanToken)
      {
        AddMathToken(mathElement, "mo", ">");
      }
      else if (token is ILessThanOrEqualToToken)
      {
        AddMathToken(mathElement, "mo", "≤");
      }
      else if (token is IGreaterThanOrEqualToToken)
      {
        AddMathToken(mathElement, "mo", "≥");
      }
      else if (token is INotEqualToToken)
      {
        AddMathToken(mathElement, "mo", "≠");
      }
      else if (token is INotToken)
      {
        AddMathToken(mathElement, "mo", "¬");
      }
      else if (token is IAndToken)
      {
        AddMathToken(mathElement, "mo", "∧");
      }
      else if (token is IOrToken)
      {
        AddMathToken(mathElement, "mo", "∨");
      }
      else if (token is IXorToken)
      {
        AddMathToken(mathElement, "mo", "⊕");
      }
      else if (token is IResultToken)
      {
        // The result's "=" and its contents are added as siblings in the current parent, not
        // wrapped in an element of their own.
        AddMathToken(mathElement, "mo", "=");
        WriteToken(((IResultToken)token).Contents, mathElement);
      }
      else if (token is IPowerToken)
      {
        // For msup the base comes first and the superscript second; the text gets "x^2".
        XElement elemRet = AddMathToken(mathElement, "msup");
        WriteToken(((IPowerToken)token).Mantisa, elemRet);
        stringValue.Append("^");
        WriteToken(((IPowerToken)token).Exponent, elemRet);
      }
      else if (token is ISquareRootToken)
      {
        XElement elemRet = AddMathToken(mathElement, "msqrt");
        WriteToken(((ISquareRootToken)token).Radicand, elemRet);
      }
      else if (token is INthRootToken)
      {
        // mroot expects the radicand before the degree, which is the reverse of the usual written
        // order.
        XElement elemRet = AddMathToken(mathElement, "mroot");
        WriteToken(((INthRootToken)token).Radicand, elemRet);
        WriteToken(((INthRootToken)token).Degree, elemRet);
      }
      else if (token is IModuleToken)
      {
        XElement elemRet = AddMathToken(mathElement, "mfenced");
        elemRet.SetAttributeValue("open", "|");
        elemRet.SetAttributeValue("close", "|");
        elemRet.SetAttributeValue("separators", "");
        stringValue.Append("|");
        WriteTokens(((IModuleToken)token).Tokens, elemRet);
        stringValue.Append("|");
      }
      else if (token is ISumToken)
      {
        // The munderover holds the ∑, then a lower-limit row "counter = start", then the upper
        // limit End, and the body follows in its own mrow. The text is these parts back to back,
        // so counter i, start 1, end n and body i give "∑i=1ni".
        XElement elemRet = AddMathToken(mathElement, "mrow");
        elemRet.SetAttributeValue("id", "Summation");
        XElement elemUnderOver = AddMathToken(elemRet, "munderover");
        AddMathToken(elemUnderOver, "mo", "∑");
        XElement elemCounterStarter = AddMathToken(elemUnderOver, "mrow");
        WriteToken(((ISumToken)token).Counter, elemCounterStarter);
        AddMathToken(elemCounterStarter, "mo", "=");
        WriteToken(((ISumToken)token).Start, elemCounterStarter);
        WriteToken(((ISumToken)token).End, elemUnderOver);
        XElement body = AddMathToken(elemRet, "mrow");
        WriteToken(((ISumToken)token).Body, body);
      }
      else if (token is IProductToken)
      {
        // Uses the same layout as the sum, with ∏ as the operator and the id Production.
        XElement elemRet = AddMathToken(mathElement, "mrow");
        elemRet.SetAttributeValue("id", "Production");
        XElement elemUnderOver = AddMathToken(elemRet, "munderover");
        AddMathToken(elemUnderOver, "mo", "∏");
        XElement elemCounterStarter = AddMathToken(elemUnderOver, "mrow");
        WriteToken(((IProductToken)token).Counter, elemCounterStarter);
        AddMathToken(elemCounterStarter, "mo", "=");
        WriteToken(((IProductToken)token).Start, elemCounterStarter);
        WriteToken(((IProductToken)token).End, elemUnderOver);
        XElement body = AddMathToken(elemRet, "mrow");
        WriteToken(((IProductToken)token).Body, body);

      }
      else if (token is IColumnToken)
      {
        // A column selection is written as a superscript of the variable, wrapped in angle
        // brackets, so variable M with column 2 gives the text "M<2>".
        XElement elemRet = AddMathToken(mathElement, "msup");
        elemRet.SetAttributeValue("id", "MatrixColumn");
        WriteToken(((IColumnToken)token).Variable, elemRet);
        XElement elemColumn = AddMathToken(elemRet, "mrow");
        AddMathToken(elemColumn, "mo", "<");
        WriteToken(((IColumnToken)token).Column, elemColumn);
        AddMathToken(elemColumn, "mo", ">");
      }
    }

    /// <summary>
    /// The valued overload adds a leaf element and records its value in stringValue; this is how
    /// leaf values reach the text, while delimiters are appended separately in WriteToken.
    /// </summary>
    private XElement AddMathToken(XElement mathElement, string name, string value)
    {
      var elemRet = new XElement(DocumentConstants.MathML + name, value);
      mathElement.Add(elemRet);
      stringValue.Append(value);
      return elemRet;
    }

    /// <summary>
    /// The container overload adds an empty element and leaves stringValue alone, so structure such
    /// as mrow or mfrac adds no text.
    /// </summary>
    private static XElement AddMathToken(XElement mathElement, string name)
    {
      var elemRet = new XElement(DocumentConstants.MathML + name);
      mathElement.Add(elemRet);
      return elemRet;
    }
  }
}
