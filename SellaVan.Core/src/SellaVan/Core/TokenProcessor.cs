/*
 * Turns a worksheet's regions into the core token stream that the parser reads, and turns
 * evaluated values back into result tokens or drawings in their regions. Engine owns one
 * TokenProcessor, parser, semantic analysis, optimizer and evaluator. Its constructor routes
 * parser, analysis and runtime errors to the provider and routes each calculated value to
 * setResult. run then resets analysis and evaluator and passes tokens through parsing, analysis,
 * optimization and evaluation in that fixed order. getData reads a database query and returns its
 * rows as a matrix of strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SellaVan.Common.Calculator;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Regions.RegionTokens;
using SellaVan.Core.Common;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace SellaVan.Core
{
    [Serializable]
    public class TokenProcessor
    {
        /// <summary>
        /// The provider is both the source of region tokens and the sink for results, drawings and
        /// messages.
        /// </summary>
        internal ICalculationWorker provider;

        public TokenProcessor(ICalculationWorker provider)
        {
            this.provider = provider;
        }

        /// <summary>
        /// Each get builds a new closure bound to this processor; run invokes it with null, which
        /// stands for the F# unit value.
        /// </summary>
        public FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpList<CoreToken>> GetCoreTokens
        {
            get { return new Formulas.CoreTokenConverters.GetCoreTokensFunction(this); }
        }

        /// <summary>
        /// Renders a value with the region's own token builder. A number becomes a linear container
        /// holding the number, followed by a times sign and unit text when units exist. A matrix
        /// keeps its dimensions and maps each element through ValueToTokenMapper with the same
        /// builder. A string becomes a string token, and any other tag gives an empty text token.
        /// </summary>
        internal IMathToken getToken(SellaVan.Core.Common.value value, ITokenBuilder tokenBuilder)
        {
            switch (value.Tag)
            {
                case SellaVan.Core.Common.value.Tags.RNumber:
                {
                    var numberValue = (SellaVan.Core.Common.value.RNumber)value;
                    double number = numberValue.Item1;
                    Dictionary<SellaVan.Core.Common.Unit, double> units = numberValue.Item2;
                    // These checks come before the double token is built, so NaN displays the same
                    // as positive infinity.
                    if (double.IsNaN(number) ||
                        double.IsPositiveInfinity(number))
                        return tokenBuilder.Get<ITextTokenFactory>().New("∞");
                    if (double.IsNegativeInfinity(number))
                        return tokenBuilder.Get<ITextTokenFactory>().New("-∞");

                    IMathToken numberToken = tokenBuilder.Get<IDoubleTokenFactory>().New(number);
                    ILinearContainerToken linearContainerToken = tokenBuilder.Get<ILinearContainerTokenFactory>().New();
                    linearContainerToken.Add(numberToken);

                    // For 5 with {m:1, s:-2}, the container holds the number 5, a times token, and
                    // the unit text that getUnitsToken builds.
                    if (units.Count > 0)
                    {
                        IMathToken timesToken = tokenBuilder.Get<IMultiplyTokenFactory>().New();

                        linearContainerToken.Add(new[] { timesToken, getUnitsToken(tokenBuilder, units) });
                    }

                    return linearContainerToken;
                }
                case SellaVan.Core.Common.value.Tags.RMatrice:
                {
                    var matrice = (SellaVan.Core.Common.value.RMatrice)value;
                    IEnumerable<IMathToken> items = ListModule.Map<SellaVan.Core.Common.value, IMathToken>(
                        new Formulas.CoreTokenConverters.ValueToTokenMapper(this, tokenBuilder), matrice.Item3);

                    return tokenBuilder.Get<IMatriceTokenFactory>().New(matrice.Item1, matrice.Item2, items);
                }
                case SellaVan.Core.Common.value.Tags.RString:
                {
                    var stringValue = (SellaVan.Core.Common.value.RString)value;
                    return tokenBuilder.Get<IStringTokenFactory>().New(stringValue.Item);
                }
                default:
                    return tokenBuilder.Get<ITextTokenFactory>().New();
            }
        }

        /// <summary>
        /// Puts units with positive exponents over units with negative exponents in a single text,
        /// concatenated with no separator in dictionary enumeration order. An exponent of magnitude
        /// 1 is written bare. Any other exponent is written as the superscript of its absolute
        /// value, formatted with the invariant culture so that 0.5 never becomes "0,5".
        /// </summary>
        private static IMathToken getUnitsToken(ITokenBuilder tokenBuilder, Dictionary<SellaVan.Core.Common.Unit, double> units)
        {
            string unitsString = string.Empty;
            string unitsNegativeString = string.Empty;
            foreach (KeyValuePair<SellaVan.Core.Common.Unit, double> unit in units)
            {
                double power = unit.Value;
                // Zero exponents are skipped, so they reach neither the numerator nor the
                // denominator.
                if (power == 0.0)
                    continue;

                string text = Math.Abs(power) == 1.0
                    ? unit.Key.asString
                    : unit.Key.asString + StrAuxModule.superscript(string.Format(CultureInfo.InvariantCulture, "{0}", Math.Abs(power)));

                if (power > 0.0)
                    unitsString += text;
                else
                    unitsNegativeString += text;
            }

            // With no negative units only the numerator is shown. With only negative units the
            // numerator becomes "1", so {s:-1} gives "1/s" and {m:1, s:-2} gives m over s with a
            // superscript 2.
            return tokenBuilder.Get<ITextTokenFactory>().New(unitsNegativeString.Length == 0 ? unitsString : (unitsString.Length == 0 ? "1" : unitsString) + "/" + unitsNegativeString);
        }

        /// <summary>
        /// Called for each (id, value) pair from the evaluator's CalculatedValue subscription. A
        /// math region gets the value rendered with its own token builder. A drawing region gets
        /// the drawing only when the value is an RDrawing. Other region kinds, and non-drawing
        /// values for a drawing region, are ignored.
        /// </summary>
        internal void setResult(string id, SellaVan.Core.Common.value value)
        {
            IRegionToken region = provider.GetRegionToken(id);
            var mathRegion = region as IMathExpressionToken;
            if (mathRegion != null)
            {
                provider.SetResult(mathRegion, getToken(value, mathRegion.TokenBuilder));
                return;
            }

            var drawingRegion = region as IDrawingRegionToken;
            if (drawingRegion != null)
            {
                if (value.Tag == SellaVan.Core.Common.value.Tags.RDrawing)
                    provider.SetDrawing(drawingRegion, ((SellaVan.Core.Common.value.RDrawing)value).Item);
            }
        }

        /// <summary>
        /// Folds the region's math tokens into acc. FormulaTokenClosure receives this processor,
        /// the formula id and a CoreTokenMapper keyed by the same id, which maps a token and a core
        /// type to core tokens.
        /// </summary>
        internal FSharpList<CoreToken> getCoreTokens(FSharpList<IMathToken> tokens, string formulaId, FSharpList<CoreToken> acc)
        {
            FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> fromToken =
                new Formulas.CoreTokenConverters.CoreTokenMapper(formulaId);

            return ListModule.Fold<IMathToken, FSharpList<CoreToken>>(
                new Formulas.CoreTokenConverters.FormulaTokenClosure(this, formulaId, fromToken), acc, tokens);
        }

        /// <summary>
        /// CountBlockTokensFunction counts block tokens, and the same number of end-of-block tokens
        /// is appended; a count of 2 adds two end markers. A count of zero returns the list
        /// unchanged.
        /// </summary>
        internal FSharpList<CoreToken> adjustStatementBlocks(FSharpList<CoreToken> tokens)
        {
            int count = ListModule.Fold<CoreToken, int>(new Formulas.CoreTokenConverters.CountBlockTokensFunction(), 0, tokens);
            if (count > 0)
                return ListModule.Append(tokens,
                    ListModule.Initialize<CoreToken>(count, new Formulas.CoreTokenConverters.EndOfBlockTokenFactory()));
            return tokens;
        }

        /// <summary>
        /// Each region is mapped to its own core token list, and the lists are joined in the order
        /// the provider yields the regions.
        /// </summary>
        internal FSharpList<CoreToken> getCoreTokensFromRegions(IEnumerable<IRegionToken> tokens)
        {
            return ListModule.Concat(
                SeqModule.Map<IRegionToken, FSharpList<CoreToken>>(new Formulas.CoreTokenConverters.RegionToCoreTokensMapper(this), tokens));
        }

        /// <summary>
        /// The final stream is the region tokens, then any closing block tokens, then a single
        /// EndOfProgramToken with an empty location.
        /// </summary>
        internal FSharpList<CoreToken> GetTokensWithEndMarker()
        {
            return ListModule.Append(
                adjustStatementBlocks(getCoreTokensFromRegions(provider.GetRegionTokens())),
                FSharpList<CoreToken>.Cons(
                    new CoreToken(new TokenLocation(Guid.Empty, string.Empty), core_type.EndOfProgramToken),
                    FSharpList<CoreToken>.Empty));
        }
    }

    [Serializable]
    public class Engine : IEngine
    {
        internal TokenProcessor tokenProcessor;
        internal SellaVan.Core.Parser.Parser parser;
        internal Evaluator evaluator;
        internal SemanticAnalysis analize;
        internal Optimizator optimizator;

        /// <summary>
        /// Subscriptions are attached once here and serve every later run. Parser errors, evaluator
        /// runtime errors and analysis syntax errors all go to provider.SetMessage.
        /// </summary>
        public Engine(ICalculationWorker provider)
        {
            tokenProcessor = new TokenProcessor(provider);
            parser = SellaVan.Core.Parser.ParserFactory.GetParser();
            parser.ParserError += (sender, message) => provider.SetMessage(message);

            evaluator = new Evaluator(provider);
            CommonExtensions.AddToObservable<Tuple<string, value>>(
                evaluator.CalculatedValue,
                FSharpFunc<Tuple<string, value>, Microsoft.FSharp.Core.Unit>.FromConverter(result =>
                {
                    // The pair's first item is the region id that setResult looks up, and the
                    // second is the value to render.
                    tokenProcessor.setResult(result.Item1, result.Item2);
                    // Returning null supplies the F# unit value the converter must produce.
                    return null;
                }));
            CommonExtensions.AddToObservable<SellaVan.Common.Utils.CoreMessages.CoreMessage>(
                evaluator.RuntimeError,
                FSharpFunc<SellaVan.Common.Utils.CoreMessages.CoreMessage, Microsoft.FSharp.Core.Unit>.FromConverter(message =>
                {
                    provider.SetMessage(message);
                    return null;
                }));

            analize = new SemanticAnalysis();
            CommonExtensions.AddToObservable<SellaVan.Common.Utils.CoreMessages.CoreMessage>(
                analize.syntaxError.Publish,
                FSharpFunc<SellaVan.Common.Utils.CoreMessages.CoreMessage, Microsoft.FSharp.Core.Unit>.FromConverter(message =>
                {
                    provider.SetMessage(message);
                    return null;
                }));

            optimizator = new Optimizator();
        }

        void IEngine.Run()
        {
            run();
        }

        /// <summary>
        /// Both Initialize calls come before tokenizing. This rebuilds the analysis variables,
        /// function list and stack, and resets the evaluator, so results of an earlier run do not
        /// leak into this one.
        /// </summary>
        internal void run()
        {
            analize.Initialize.Invoke(null);
            evaluator.Initialize.Invoke(null);

            FSharpList<CoreToken> tokens = tokenProcessor.GetCoreTokens.Invoke(null);
            statement_block prog = parser.Parse(tokens);
            // A null parse result ends the run before analysis and evaluation; parser errors are
            // reported through the ParserError handler wired in the constructor.
            if (prog == null)
            {
                return;
            }

            statement_block analyzed = analize.Analize.Invoke(prog);

            statement_block optimized = optimizator.Optimizate.Invoke(analyzed);

            evaluator.Evaluate.Invoke(optimized);
        }
    }

    public static class DatabaseFunctions
    {
        [Serializable]
        [Functions.FunctionFactory]
        public class getData_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return new Functions.functionItem(
                    "getData",
                    2,
                    FSharpList<string>.Empty,
                    FSharpList<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>>.Empty,
                    new GetDataFunctionClosure(this));
            }
        }

        [Serializable]
        internal class GetDataFunctionClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public getData_Factory Factory;

            internal GetDataFunctionClosure(getData_Factory factory)
            {
                Factory = factory;
            }

            /// <summary>
            /// Both arguments must be strings: a connection name and a query. A missing argument or
            /// one of another type reports wrongParametersCount and returns RNone.
            /// </summary>
            public override value Invoke(FSharpList<Functions.parameterItem> arguments, IEvaluator provider)
            {
                var connectionName = arguments.IsEmpty
                    ? null
                    : arguments.Head.paramValue as value.RString;
                // The query is read only when the first argument is a string and a second argument
                // exists, so Tail.Head is never taken on a one-element list.
                var query = connectionName == null || arguments.Tail.IsEmpty
                    ? null
                    : arguments.Tail.Head.paramValue as value.RString;

                if (connectionName == null || query == null)
                {
                    provider.OnRuntimeError(new SellaVan.Common.Utils.CoreMessages.Interpreter.ErrorRuntime(null, Guid.Empty, RunTimeMessages.wrongParametersCount, new RunTimeMessages.tokenLocation(0, 0)));
                    return value.RNone;
                }

                var rows = SellaVan.Common.Database.DbEngine.readQuery(connectionName.Item, query.Item);
                // An empty row array is reported as "empty-array". A null result is not caught
                // here and goes on to tryInitialize.
                if (rows != null && rows.Length == 0)
                {
                    provider.OnRuntimeError(new SellaVan.Common.Utils.CoreMessages.Interpreter.ErrorRuntime(null, Guid.Empty, "empty-array", new RunTimeMessages.tokenLocation(0, 0)));
                    return value.RNone;
                }

                var table = Array2DModule.tryInitialize(rows);
                // A null option from tryInitialize is reported as "inconsistent-data" and yields
                // RNone.
                if (table == null)
                {
                    provider.OnRuntimeError(new SellaVan.Common.Utils.CoreMessages.Interpreter.ErrorRuntime(null, Guid.Empty, "inconsistent-data", new RunTimeMessages.tokenLocation(0, 0)));
                    return value.RNone;
                }

                var cells = table.Value;
                int lines = cells.GetLength(0);
                int columns = cells.GetLength(1);
                // Cells are flattened row by row: index n maps to row n / columns and column n %
                // columns, so with 3 columns n = 7 gives row 2, column 1. A null cell becomes
                // RNone and any other cell an RString.
                FSharpList<value> matrice = ListModule.Initialize<value>(lines * columns, FSharpFunc<int, value>.FromConverter(n =>
                {
                    int i = (int)Math.Truncate((double)n / (double)columns);
                    int j = n % columns;
                    var cell = cells[i, j];
                    return cell == null ? value.RNone : value.NewRString(cell);
                }));
                return value.NewRMatrice(lines, columns, matrice);
            }
        }
    }
}
