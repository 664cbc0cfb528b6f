/*
 * Turns a saved MathML-style region element into an editable math expression region: tokens first,
 * then the region's common settings, result number format, hyperlink and font. Read and the static
 * ReadMathExpression overloads all start from NewMathExpression, which gives an empty token
 * container. ReadTokens walks sibling elements in order and pairs an opening parenthesis with the
 * last closing one into a bracket token. It hands every other element to ReadToken, which picks a
 * token factory from the tag name, the text and the "id" attribute, and recurses into child
 * elements. Elements that match no rule give null and are left out.
 */
namespace SellaVan.Common.Utils.Document.Readers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using SellaVan.Common;
    using SellaVan.Common.Constants;
    using SellaVan.Common.Document;
    using SellaVan.Common.Look;
    using SellaVan.Common.Regions;
    using SellaVan.Common.Regions.MathExpression;
    using SellaVan.Common.Regions.MathExpression.Areas;
    using SellaVan.Common.Regions.MathExpression.MathTokens;
    using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
    using SellaVan.Common.Utils.Look;
    using SellaVan.Common.Utils.Document.Helpers;
    using SellaVan.Common.Utils.Document.Readers.Attributes;

    /// <summary>
    /// Registered as the reader for "MathExpression" regions; the instance methods keep no state of
    /// their own between calls, so one reader can be reused.
    /// </summary>
    [EntityReader("MathExpression", true)]
    public class MathExpressionReader : RegionReader, IRegionReader
    {
        /// <summary>
        /// Passes null reader info; the static helpers use this form only to reach the instance
        /// token-reading methods.
        /// </summary>
        public MathExpressionReader()
            : base(null)
        {
        }

        public MathExpressionReader(RegionReaderInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Requires a child "math" element in the MathML namespace, because its null result is
        /// passed on and dereferenced without a check. Properties are read before the tokens, and
        /// common parameters, format, hyperlink and font are read after them.
        /// </summary>
        public IRegion Read(XElement regionElement)
        {
            // Starts from an empty container, so the tokens read below are the only content.
            IMathExpressionRegion mathExpression = NewMathExpression();
            ReadProperties(mathExpression, regionElement);

            var mathElement = GetMathToken(regionElement, "math");
            ReadMathExpression(mathExpression, mathElement);

            ReadCommonParams(regionElement, mathExpression);
            // Leaves the result format unchanged when the region has no NumberFormat property.
            ReadResultFormat(mathExpression.ResultFormat, regionElement);
            ReadHyperlink(mathExpression, regionElement);

            var fontReader = new FontReader();
            fontReader.Read(regionElement, mathExpression.Look);

            return mathExpression;
        }

        /// <summary>
        /// Reads the math expression element from the specific XML element.
        /// </summary>
        public static IMathExpressionRegion ReadMathExpression(XElement mathElement, ILook look)
        {
            // A throwaway reader is made only to call the instance token reader; it is built with
            // null info.
            var reader = new MathExpressionReader();
            var mathExpression = NewMathExpression();
            reader.ReadMathExpression(mathExpression, mathElement);

            // Any element that yields no tokens, including one with only unrecognised tags, makes
            // the whole read give null.
            if (mathExpression.TokenContainer.Count == 0)
            {
                return null; // I.e. read unsuccessfully because it does not have any tokens
            }

            // The default style is applied before the caller's look is copied onto the region.
            Program.Instance.StyleManager.SetDefaultStyle(mathExpression);
            LookHelper.CopyLook(look, mathExpression.Look);

            return mathExpression;
        }

        /// <summary>
        /// Reads the math expression element from the specific text.
        /// </summary>
        public static IMathExpressionRegion ReadMathExpression(string text, ILook look)
        {
            // Unlike the XElement overload this never returns null; even an empty text becomes a
            // single string token.
            IMathExpressionRegion mathExpression = ReadMathExpression(text);
            Program.Instance.StyleManager.SetDefaultStyle(mathExpression);
            LookHelper.CopyLook(look, mathExpression.Look);

            return mathExpression;
        }

        /// <summary>
        /// Changes MatrixesLikeTables only when the property exists, so a missing property keeps
        /// the factory's default.
        /// </summary>
        private static void ReadProperties(IMathExpressionRegion formula, XElement regionElement)
        {
            var properties = regionElement.Element("properties");

            if (properties.ExistsPropertyValue("MatrixesLikeTables"))
            {
                formula.MatrixesLikeTables = properties.GetPropertyValueBool("MatrixesLikeTables");
            }
        }

        /// <summary>
        /// Selects the first property element named NumberFormat; its other fields are read from
        /// that same element.
        /// </summary>
        private static void ReadResultFormat(IResultFormat resultFormat, XElement regionElement)
        {
            var element = regionElement.XPathSelectElement("properties/property[@name='NumberFormat']");
            if (element != null)
            {
                string numberFormatName = element.GetPropertyValue("Name");
                // Enum.Parse throws ArgumentException when the stored name matches no
                // NumberFormatNames member, so an unknown format stops the whole region read.
                resultFormat.NumberFormat = (NumberFormatNames)Enum.Parse(typeof(NumberFormatNames), numberFormatName);
                resultFormat.TrailingZeros = element.GetPropertyValueBool("TrailingZeros");
                resultFormat.ExponentsAsE = element.GetPropertyValueBool("ExponentsAsE");
                resultFormat.DecimalPlaces = element.GetPropertyValueInt("DecimalPlaces");
            }
        }

        /// <summary>
        /// Both the Uri and the relative flag come from the single Hyperlink property element;
        /// without it the region's hyperlink is untouched.
        /// </summary>
        private static void ReadHyperlink(IMathExpressionRegion mathExpression, XElement regionElement)
        {
            var element = regionElement.XPathSelectElement("properties/property[@name='Hyperlink']");
            if (element != null)
            {
                // RelativeOrAbsolute lets a relative path such as a sibling file name be stored
                // without a scheme.
                mathExpression.Hyperlink = new Uri(element.GetPropertyValue("Uri"), UriKind.RelativeOrAbsolute);
                mathExpression.IsRelativeHyperlink = element.GetPropertyValueBool("IsRelative");
            }
        }

        /// <summary>
        /// Reads the direct children of the math element into the region's top-level container,
        /// using the region's own token builder.
        /// </summary>
        internal void ReadMathExpression(IMathExpressionRegion mathExpression, XElement mathElement)
        {
            ReadTokens(mathElement.Elements(), mathExpression.TokenContainer, mathExpression.Create);
        }

        /// <summary>
        /// Wraps the whole text in one string token and does no parsing of it.
        /// </summary>
        private static IMathExpressionRegion ReadMathExpression(string text)
        {
            IMathExpressionRegion mathExpression = NewMathExpression();
            IStringToken token = mathExpression.Create.Get<IStringTokenFactory>().New(text);
            mathExpression.TokenContainer.Add(token);

            return mathExpression;
        }

        private static IMathExpressionRegion NewMathExpression()
        {
            var factory = FactoryLibrary.Factory<IRegionFactory>();
            var mathExpression = factory.MathExpressionRegion();
            // The factory-made region already holds a token; it is removed so that read tokens are
            // not placed after it.
            mathExpression.TokenContainer.Remove(mathExpression.TokenContainer.Tokens.First);

            return mathExpression;
        }

        /// <summary>
        /// Reads a run of sibling elements into a container in document order. A '(' mo with a
        /// matching ')' hands the rest of the run to bracket handling and recursion, so the loop
        /// stops there. Unrecognised elements are skipped because ReadToken returns null for them.
        /// </summary>
        private void ReadTokens(IEnumerable<XElement> mathElements, IDynamicContainerToken container, ITokenBuilder builder)
        {
            foreach (XElement element in mathElements)
            {
                XElement lastBracketElement;
                // Returns null unless the element is an mo '(' and some mo ')' exists in the same
                // run.
                IEnumerable<XElement> elementsInBrackets = GetElementsInBrackets(element, mathElements, out lastBracketElement);
                if (elementsInBrackets != null)
                {
                    IBracketToken bracket = builder.Get<IBracketTokenFactory>().New();
                    ReadTokens(elementsInBrackets, bracket, builder);
                    container.Add(bracket);
                    // Intersect keeps only elements of the current run, so when the run is itself
                    // a slice inside brackets, reading does not spill past it.
                    ReadTokens(mathElements.Intersect(lastBracketElement.ElementsAfterSelf()), container, builder);
                    // Everything after the closing parenthesis was read by the recursive call
                    // above, so continuing would add those tokens twice.
                    break;
                }

                IMathToken token = ReadToken(element, builder);
                if (token != null)
                {
                    container.Add(token);

                    // A result token has already taken the first readable sibling after '=' as its
                    // contents, so later siblings are not read again.
                    if (token is IResultToken)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps one element to one token; rule order matters. The "Equal" '=' is tested before the
        /// plain '=' result rule, and the PlusWithLineBreak mrow before the generic mrow. Returns
        /// null when nothing matches.
        /// </summary>
        private IMathToken ReadToken(XElement element, ITokenBuilder builder)
        {
            string tagName = element.Name.LocalName;
            string elementText = element.Value;
            // Missing id attributes come back as an empty string, never null, which the mrow and
            // msup rules rely on.
            string elementClass = GetCheckedAttribute(element, "id");

            // Numbers, identifiers and any element whose text is a bare parenthesis become plain
            // text; a '(' reaches here only when ReadTokens found no closing ')' for it.
            if (tagName == "mn" || tagName == "mi" || elementText == "(" || elementText == ")")
            {
                return builder.Get<ITextTokenFactory>().New(elementText);
            }

            // Strips one leading and one trailing quote: the text "ab" in quotes (4 chars) gives
            // beginIndex 1, length 4-1-1=2, so "ab". A lone quote gives length -1 and no string
            // token.
            if (tagName == "mtext" && elementText.Length > 0)
            {
                int beginIndex = (elementText[0] == '"') ? 1 : 0;
                int length = elementText.Length - beginIndex;
                if (elementText[elementText.Length - 1] == '"')
                {
                    length--;
                }
                if (length > 0)
                {
                    string text = elementText.Substring(beginIndex, length);
                    return builder.Get<IStringTokenFactory>().New(text);
                }
            }

            if (tagName == "mo" && elementText == "≔")
                return builder.Get<IAssignmentTokenFactory>().New();

            if (tagName == "mo" && elementText == "+")
                return builder.Get<IPlusTokenFactory>().New();

            if (tagName == "mo" && elementText == "←")
                return builder.Get<ILocalAssignmentTokenFactory>().New();
            if (tagName == "mo" && elementText == "?")
                return builder.Get<IUnknownOperationTokenFactory>().New();

            // A line-break plus is a container whose children are read into it, not a single
            // operator.
            if (tagName == "mrow" && elementClass == "PlusWithLineBreak")
            {
                IPlusWithLineBreakToken token = builder.Get<IPlusWithLineBreakTokenFactory>().New();
                ReadTokens(element.Elements(), token, builder);
                return token;
            }

            if (tagName == "mo" && elementText == "-")
                return builder.Get<IMinusTokenFactory>().New();
            if (tagName == "mo" && elementText == "×")
                return builder.Get<IMultiplyTokenFactory>().New();
            if (tagName == "mo" && elementText == ",")
                return builder.Get<ICommaTokenFactory>().New();
            // Only an '=' marked with id "Equal" is a comparison; any other '=' falls through to
            // the result rule below.
            if (tagName == "mo" && elementText == "=" && elementClass == "Equal")
                return builder.Get<IEqualToTokenFactory>().New();
            if (tagName == "mo" && elementText == "<")
                return builder.Get<ILessThanTokenFactory>().New();
            if (tagName == "mo" && elementText == ">")
                return builder.Get<IGreaterThanTokenFactory>().New();
            if (tagName == "mo" && elementText == "≤")
                return builder.Get<ILessThanOrEqualToTokenFactory>().New();
            if (tagName == "mo" && elementText == "≥")
                return builder.Get<IGreaterThanOrEqualToTokenFactory>().New();
            if (tagName == "mo" && elementText == "≠")
                return builder.Get<INotEqualToTokenFactory>().New();
            if (tagName == "mo" && elementText == "¬")
                return builder.Get<INotTokenFactory>().New();
            if (tagName == "mo" && elementText == "∧")
                return builder.Get<IAndTokenFactory>().New();
            if (tagName == "mo" && elementText == "∨")
                return builder.Get<IOrTokenFactory>().New();
            if (tagName == "mo" && elementText == "⊕")
                return builder.Get<IXorTokenFactory>().New();

            // Builds a result token whose contents are the first following sibling that maps to a
            // token; siblings that map to nothing are skipped before choosing.
            if (tagName == "mo" && elementText == "=")
            {
                IResultToken result = builder.Get<IResultTokenFactory>().New();
                var nextElements = element.ElementsAfterSelf().ToArray();
                // Every following sibling is converted here but only the first non-null token is
                // kept.
                List<IMathToken> nextTokens = nextElements.Select(el => ReadToken(el, builder)).Where(token => token != null).ToList();
                if (nextTokens.Count > 0)
                {
                    result.Replace(result.Contents, nextTokens[0]);
                }
                return result;
            }

            // Expects at least two children, numerator first then denominator; fewer children
            // throw IndexOutOfRangeException.
            if (tagName == "mfrac")
            {
                IDivToken div = builder.Get<IDivTokenFactory>().New();
                var elements = element.Elements().ToArray();
                div.Replace(div.Dividend, ReadToken(elements[0], builder));
                div.Replace(div.Divisor, ReadToken(elements[1], builder));
                return div;
            }

            // An mfenced that wraps an mtable is read as a matrix; sizes come from the row count
            // and the number of cells in the first row.
            if (tagName == "mfenced" && GetMathToken(element, "mtable") != null)
            {
                element = GetMathToken(element, "mtable");
                XElement[] rows = GetMathTokens(element, "mtr");
                // A table with no rows yields no token, so it is dropped by ReadTokens.
                if (rows.Count() == 0)
                {
                    return null;
                }
                int cols = GetMathTokens(rows[0], "mtd").Length;
                IMatriceToken matrice = builder.Get<IMatriceTokenFactory>().New(rows.Length, cols);
                XAttribute widthAttribute = element.Attribute("Width");
                double width;
                // Parsed with the invariant culture so "12.5" is 12.5 on any system locale; a
                // missing or unparsable value is stored as NaN.
                if (widthAttribute == null || !double.TryParse(widthAttribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out width))
                {
                    width = double.NaN;
                }
                matrice.Properties["Width"] = width;
                XAttribute heightAttribute = element.Attribute("Height");
                double height;
                if (heightAttribute == null || !double.TryParse(heightAttribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out height))
                {
                    height = double.NaN;
                }
                matrice.Properties["Height"] = height;

                // Cells are filled row by row through one running index: in a 2x3 matrix, row 1
                // column 0 goes to index 3. Each cell uses its first child node, and a non-element
                // first node passes null.
                int x = 0;
                foreach (XElement row in rows)
                {
                    XElement[] cells = GetMathTokens(row, "mtd");
                    foreach (XElement col in cells)
                    {
                        matrice.Replace(x++, ReadToken(col.FirstNode as XElement, builder));
                    }
                }

                return matrice;
            }

            if (tagName == "mfenced")
            {
                string openMo = GetCheckedAttribute(element, "open");
                string closeMo = GetCheckedAttribute(element, "close");
                XElement[] elements = element.Elements().ToArray();
                // Vertical bars mean an absolute-value style token; its value is filled only when
                // there is exactly one child, otherwise it stays empty.
                if (openMo == "|" && closeMo == "|")
                {
                    IModuleToken module = builder.Get<IModuleTokenFactory>().New();
                    if (elements.Length == 1)
                    {
                        module.Replace(module.Value, ReadToken(elements[0], builder));
                    }
                    return module;
                }

                // Braces give an optional-parameters token, filled under the same single-child
                // rule as the bars.
                if (openMo == "{" && closeMo == "}")
                {
                    IOptionalParametersToken optionalParameters = builder.Get<IOptionalParametersTokenFactory>().New();
                    if (elements.Length == 1)
                    {
                        optionalParameters.Replace(optionalParameters.Content, ReadToken(elements[0], builder));
                    }
                    return optionalParameters;
                }

                IBracketToken bracket = builder.Get<IBracketTokenFactory>().New();
                // A single mrow inside the fence is unwrapped so its children go straight into the
                // bracket instead of into a nested linear container.
                if (elements.Length == 1 && elements[0].Name.LocalName == "mrow")
                {
                    element = elements[0];
                }
                
                ReadTokens(element.Elements(), bracket, builder);
                return bracket;
            }

            // Only an mrow with no id becomes a linear container; mrows with known ids are handled
            // by their own rules.
            if (tagName == "mrow" && elementClass == string.Empty)
            {
                ILinearContainerToken linearContainer = builder.Get<ILinearContainerTokenFactory>().New();
                ReadTokens(element.Elements(), linearContainer, builder);
                return linearContainer;
            }

            if (tagName == "msub")
            {
                IIndexToken index = builder.Get<IIndexTokenFactory>().New();
                var indexElements = element.Elements().ToArray();
                index.Replace(index.Matrix, ReadToken(indexElements[0], builder));
                index.Replace(index.Index, ReadToken(indexElements[1], builder));
                return index;
            }

            // GetCheckedAttribute never returns null, so this is the same as requiring an empty
            // id.
            if (tagName == "msup" && string.IsNullOrEmpty(elementClass))
            {
                IPowerToken power = builder.Get<IPowerTokenFactory>().New();
                var powerElements = element.Elements().ToArray();
                power.Replace(power.Mantisa, ReadToken(powerElements[0], builder));
                power.Replace(power.Exponent, ReadToken(powerElements[1], builder));
                return power;
            }

            // The first child is the variable. From the superscript's children, only the second
            // one is read as the column.
            if (tagName == "msup" && elementClass == "MatrixColumn")
            {
                IColumnToken column = builder.Get<IColumnTokenFactory>().New();
                var colElements = element.Elements().ToArray();
                column.Replace(column.Variable, ReadToken(colElements[0], builder));
                var colNumElements = colElements[1].Elements().ToArray();
                column.Replace(column.Column, ReadToken(colNumElements[1], builder));
                return column;
            }

            if (tagName == "msqrt")
            {
                ISquareRootToken squareRoot = builder.Get<ISquareRootTokenFactory>().New();
                var elements = element.Elements().ToArray();
                squareRoot.Replace(squareRoot.Radicand, ReadToken(elements[0], builder));
                return squareRoot;
            }

            if (tagName == "mroot")
            {
                INthRootToken nthRoot = builder.Get<INthRootTokenFactory>().New();
                var elements = element.Elements().ToArray();
                nthRoot.Replace(nthRoot.Radicand, ReadToken(elements[0], builder));
                nthRoot.Replace(nthRoot.Degree, ReadToken(elements[1], builder));
                return nthRoot;
            }

            // Summation and product rows delegate to their first child, the munderover, which
            // itself reaches the body in the next sibling.
            if (tagName == "mrow" && (elementClass == "Summation" || elementClass == "Production"))
            {
                var tokens = element.Elements().ToArray();
                if (tokens.Length >= 1)
                {
                    return ReadToken(tokens[0], builder);
                }
            }

            // Needs the operator symbol, the lower part and the upper part; with fewer children,
            // or an operator other than sum or product, no token is made.
            if (tagName == "munderover")
            {
                var munderoverMatrix = element.Elements().ToArray();
                if (munderoverMatrix.Length >= 3)
                {
                    var elemOpSymbol = munderoverMatrix[0];
                    var elemOpIthIndex = munderoverMatrix[1];
                    var elemOpLastIndex = munderoverMatrix[2];
                    if (elemOpSymbol.Name.LocalName == "mo" && elemOpSymbol.Value == "∑")
                    {
                        var sumRes = builder.Get<ISumTokenFactory>().New();
                        var mrowIthIndexChildren = elemOpIthIndex.Elements().ToArray();
                        // Within the lower part, child 0 becomes the counter and child 2 the
                        // start; child 1 and any child past 2 are not read.
                        for (var lineCount = 0; lineCount < mrowIthIndexChildren.Length; lineCount++)
                        {
                            IMathToken val = null;
                            switch (lineCount)
                            {
                                case 0: 
                                    val = sumRes.Counter;
                                    break;
                                case 2:
                                    val = sumRes.Start;
                                    break;
                            }
                            if (val != null)
                            {
                                sumRes.Replace(val, ReadToken(mrowIthIndexChildren[lineCount], builder));
                            }
                        }
                        // The upper limit is read straight from the third munderover child.
                        sumRes.Replace(sumRes.End, ReadToken(elemOpLastIndex, builder));
                        // The body sits outside the munderover, in the next sibling mrow; only
                        // that mrow's first child is used. A non-element next node leaves the body
                        // empty.
                        var nextElem = element.NextNode as XElement;
                        if (nextElem != null && nextElem.Name.LocalName == "mrow")
                        {
                            sumRes.Replace(sumRes.Body, ReadToken(nextElem.FirstNode as XElement, builder));
                        }
                        return sumRes;
                    }
                    else if (elemOpSymbol.Name.LocalName == "mo" && elemOpSymbol.Value == "∏")
                    {
                        var prodRes = builder.Get<IProductTokenFactory>().New();
                        var mrowIthIndexChildren = elemOpIthIndex.Elements().ToArray();
                        for (var lineCount = 0; lineCount < mrowIthIndexChildren.Length; lineCount++)
                        {
                            IMathToken val = null;
                            switch (lineCount)
                            {
                                case 0: 
                                    val = prodRes.Counter;
                                    break;
                                case 2:
                                    val = prodRes.Start;
                                    break;
                            }
                            if (val != null)
                            {
                                prodRes.Replace(val, ReadToken(mrowIthIndexChildren[lineCount], builder));
                            }
                        }
                        // Same layout as the sum branch above: limits inside the munderover, body
                        // in the next sibling mrow.
                        prodRes.Replace(prodRes.End, ReadToken(elemOpLastIndex, builder));

                        var nextElem = element.NextNode as XElement;
                        if (nextElem != null && nextElem.Name.LocalName == "mrow")
                        {
                            prodRes.Replace(prodRes.Body, ReadToken(nextElem.FirstNode as XElement, builder));
                        }
                        return prodRes;
                    }
                }
                else
                {
                    // Only runs when munderover has fewer than three children; a wrong operator
                    // symbol instead falls through to the final null.
                    return null;
                }
            }

            // Unmatched elements give null, which callers treat as "skip this element" or leave a
            // slot empty.
            return null;
        }

        /// <summary>
        /// Looks up only the first direct child with that local name in the MathML namespace; a
        /// child without the namespace is not found.
        /// </summary>
        internal static XElement GetMathToken(XElement mathElement, string name)
        {
            return mathElement.Element(DocumentConstants.MathML + name);
        }

        private static XElement[] GetMathTokens(XElement mathElement, string name)
        {
            return mathElement.Elements(DocumentConstants.MathML + name).ToArray();
        }

        /// <summary>
        /// Pairs an mo '(' with the last mo ')' of the whole run, not the nearest one. The result
        /// is the run's elements strictly between them; both bounds must share a parent with the
        /// run for the sibling sets to overlap.
        /// </summary>
        private static IEnumerable<XElement> GetElementsInBrackets(XElement element, IEnumerable<XElement> mathElements, out XElement lastBracketElement)
        {
            lastBracketElement = null;
            if (element.Name.LocalName == "mo" && element.Value == "(")
            {
                var elementsAfterBracket = element.ElementsAfterSelf();
                // If no closing parenthesis exists the '(' is not treated as a bracket; ReadToken
                // later turns it into a text token.
                lastBracketElement = mathElements.LastOrDefault(e => e.Name.LocalName == "mo" && e.Value == ")");
                if (lastBracketElement == null)
                {
                    return null;
                }
                var elementsBeforeBracket = lastBracketElement.ElementsBeforeSelf();
                // An empty result for "()" still gives a non-null sequence, so an empty bracket
                // token is created.
                var elementsInBrackets = mathElements.Intersect(elementsAfterBracket).Intersect(elementsBeforeBracket);
                return elementsInBrackets;
            }
            return null;
        }

        /// <summary>
        /// Returns an empty string for a missing attribute so callers can compare against literals
        /// without null checks.
        /// </summary>
        private static string GetCheckedAttribute(XElement element, string name)
        {
            XAttribute attr = element.Attribute(name);
            if (attr == null)
            {
                return "";
            }
            return attr.Value;
        }
    }
}
