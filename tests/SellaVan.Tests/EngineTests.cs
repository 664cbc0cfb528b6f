/*
 * Runs the calculation engine over flat lists of hand-built region tokens and checks the rendered
 * results and the reported messages. Tests build regions with M, L, B and the region classes. Run
 * hands them to an engine through Worker, which stores each result as a string keyed by region id,
 * along with drawings and messages. Render turns result tokens into those strings, and Builder
 * supplies the token factories the engine creates results with. Block regions have no nested
 * regions; their bodies are the regions that follow them in the list, up to the closing region.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SellaVan.Common.Calculator;
using SellaVan.Common.CoreMessages;
using SellaVan.Common.Drawing;
using SellaVan.Common.Factories;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Regions.RegionTokens;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.CoreMessages.Drawing;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.CoreMessages.Interpreter;
using SellaVan.Common.Utils.CoreMessages.Programming;
using SellaVan.Core;
using Xunit;

namespace SellaVan.Tests
{
    /// <summary>
    /// The engine as the calculation worker drives it: region tokens in, results and messages out.
    /// </summary>
    public class EngineTests
    {
        [Fact]
        public void AssignmentGivesItsValueAndLaterRegionsUseIt()
        {
            // x := 2 gives the value 2 as the result of a, and b reads the x that a set earlier in
            // the list: 2 + 3 = 5.
            var w = Run(M("a", "x", ":=", "2"), M("b", "x", "+", "3"));
            Assert.Equal("2", w.Results["a"]);
            Assert.Equal("5", w.Results["b"]);
        }

        [Fact]
        public void PrecedenceAndUnaryMinus()
        {
            // Expected values trace as 2+3*4 = 2+12 = 14 and -2*3+10 = -6+10 = 4. Then 10-2-3 =
            // (10-2)-3 = 5 rather than 11, and (1+2)/4 = 0.75, with the Div token grouping the
            // dividend.
            var w = Run(M("a", "2", "+", "3", "*", "4"), M("b", "-", "2", "*", "3", "+", "10"),
                M("c", "10", "-", "2", "-", "3"), M("d", new Div(L("1", "+", "2"), L("4"))));
            Assert.Equal("14", w.Results["a"]);
            Assert.Equal("4", w.Results["b"]);
            Assert.Equal("5", w.Results["c"]);
            Assert.Equal("0.75", w.Results["d"]);
        }

        [Fact]
        public void BuiltInFunctionsAndConstants()
        {
            // log takes the base second, so log(8,2) = 3. max is given three arguments here,
            // pow(2,10) = 1024, and cos(0) = 1.
            var w = Run(M("a", "pow", B("2", ",", "10")), M("b", "max", B("1", ",", "5", ",", "3")),
                M("c", "log", B("8", ",", "2")), M("d", "π"), M("e", "cos", B("0")));
            Assert.Equal("1024", w.Results["a"]);
            Assert.Equal("5", w.Results["b"]);
            Assert.Equal("3", w.Results["c"]);
            // Render uses the round-trip "R" format, so π must match Math.PI to its last digit.
            Assert.Equal(Math.PI.ToString("R", CultureInfo.InvariantCulture), w.Results["d"]);
            Assert.Equal("1", w.Results["e"]);
        }

        [Fact]
        public void UserFunctionWithOptionalParameter()
        {
            // Opt holds k ← 2 as a default, so f(3) gives 3*2 = 6; passing k ← 10 in the call
            // overrides it, giving 3*10 = 30.
            var w = Run(M("f", "f", B("x"), new Opt(B("k", "←", "2")), ":=", "x", "*", "k"),
                M("a", "f", B("3")), M("b", "f", B("3"), new Opt(B("k", "←", "10"))));
            Assert.Equal("6", w.Results["a"]);
            Assert.Equal("30", w.Results["b"]);
        }

        [Fact]
        public void MatrixElementsReadWrittenAndItsSize()
        {
            // A is 2 by 3, filled row by row, and indexed row then column from 1, so A[2,1] = 4.
            // The write A[1,2] := 7 runs between the two reads.
            var w = Run(M("m", "A", ":=", new Mat(2, 3, "1", "2", "3", "4", "5", "6")),
                M("a", new Idx("A", L("2", ",", "1"))), M("w", new Idx("A", L("1", ",", "2")), ":=", "7"),
                M("b", new Idx("A", L("1", ",", "2"))), M("r", "rows", B("A")), M("c", "cols", B("A")));
            // m holds the text rendered when its result was set, so the later write to A[1,2] does
            // not show in it.
            Assert.Equal("[1,2,3;4,5,6]", w.Results["m"]);
            Assert.Equal("4", w.Results["a"]);
            Assert.Equal("7", w.Results["b"]);
            Assert.Equal("2", w.Results["r"]);
            Assert.Equal("3", w.Results["c"]);
        }

        [Fact]
        public void UnitsMultiplyAndAnIncompatibleSumIsReported()
        {
            // 2*m*3*m folds to 6 with the unit m², while adding metres to seconds fails.
            var w = Run(M("a", "2", "*", "m", "*", "3", "*", "m"), M("b", "2", "*", "m", "+", "3", "*", "s"));
            // Render concatenates the result container's children: the number 6, the multiply sign
            // and the text m².
            Assert.Equal("6*m²", w.Results["a"]);
            Assert.False(w.Results.ContainsKey("b"));
            // A failing region gets a message and no result; Single requires exactly one message
            // carrying its id.
            Assert.IsType<ErrorIncorrectUnits>(w.Messages.Single(m => m.RegionId == "b"));
        }

        [Fact]
        public void IfElseIfElseTakesTheFirstTrueBranch()
        {
            // With x = 5, the if condition 5 > 10 is false and the elseif 5 > 3 is true, so only
            // r2 runs, and both r1 and the else body r3 are skipped.
            var w = Run(M("x", "x", ":=", "5"),
                new IfR("if", M("c1", "x", ">", "10")), M("r1", "y", ":=", "1"),
                new ElseIfR("elseif", M("c2", "x", ">", "3")), M("r2", "y", ":=", "2"),
                new ElseR("else"), M("r3", "y", ":=", "3"), new EndIfR("endif"));
            Assert.Equal("2", w.Results["r2"]);
            Assert.False(w.Results.ContainsKey("r1") || w.Results.ContainsKey("r3"));
            Assert.Empty(w.Messages);
        }

        [Fact]
        public void ForWithStepAndExitForThenWhile()
        {
            // i runs 1, 3, 5 with step 2 and s becomes 1, 4, 9; the body adds i before the exit
            // check, so 5 is counted. The while loop doubles n from 1 while n < 100: 64 passes and
            // gives 128, then 128 < 100 ends it.
            var w = Run(M("s0", "s", ":=", "0"),
                new ForR("for", "i", "1", "10", "2"), M("add", "s", ":=", "s", "+", "i"),
                new IfR("if", M("c", "i", "≥", "5")), new ExitForR("exit"), new EndIfR("endif"),
                new NextR("next"), M("s", "s"),
                M("n0", "n", ":=", "1"), new WhileR("while", M("c2", "n", "<", "100")),
                M("dbl", "n", ":=", "n", "*", "2"), new NextR("next2"), M("n", "n"));
            Assert.Equal("9", w.Results["s"]);
            Assert.Equal("128", w.Results["n"]);
        }

        [Fact]
        public void IfWithAssignmentGivesTheBranchValueToItsVariable()
        {
            var w = Run(M("x", "x", ":=", "5"),
                new IfAssignR("ifa", M("v", "y"), M("c", "x", ">", "3")), M("r1", "10"),
                new ElseR("else"), M("r2", "20"), new EndIfR("endif"), M("y", "y"));
            Assert.Equal("10", w.Results["y"]);
        }

        [Fact]
        public void MissingEndIfAndNextAreReportedOnTheirOpeningRegions()
        {
            // The engine evaluates nothing after such an error; CalculationWorker shows the messages.
            var w = Run(new IfR("if", M("c", "1", ">", "0")), M("r", "y", ":=", "1"));
            var w2 = Run(new ForR("for", "i", "1", "3", "1"), M("r", "y", ":=", "i"));
            // Both errors carry the opening region's id, not the id of the region where the list
            // ends.
            Assert.IsType<ErrorMissingEndIf>(w.Messages.Single(m => m.RegionId == "if"));
            Assert.IsType<ErrorMissingNext>(w2.Messages.Single(m => m.RegionId == "for"));
        }

        [Fact]
        public void AMissingEndIfInALaterRunShowsNoResultOfTheLastGoodRun()
        {
            // CalculationWorker keeps one engine per document and runs it again after each change.
            var w = new Worker { Regions = new List<IRegionToken> { M("a", "x", ":=", "2"), M("b", "x", "+", "3") } };
            var engine = EngineFactory.GetEngine(w);
            engine.Run();
            Assert.Equal("5", w.Results["b"]);
            // Clear removes the first run's "5" for b, so the check below sees only what the
            // second run writes; Messages is not cleared, so Single also counts anything the first
            // run reported.
            w.Results.Clear();
            // b would now be 2 + 10 = 12, yet the test requires no result for it even though b
            // comes before the unclosed if.
            w.Regions = new List<IRegionToken> { M("a", "x", ":=", "2"), M("b", "x", "+", "10"),
                new IfR("if", M("c", "1", ">", "0")), M("r", "y", ":=", "1") };
            engine.Run();
            Assert.False(w.Results.ContainsKey("b"));
            Assert.IsType<ErrorMissingEndIf>(w.Messages.Single(m => m.RegionId == "if"));
        }

        [Fact]
        public void ControlValueIsAssignedToItsVariableAsNumberOrString()
        {
            // A control region hands its Value text to its variable: "4" becomes the number 4, so
            // u = 4*2 = 8, while "abc" stays a string that Render shows in quotes.
            var w = Run(new ControlR("ctl", M("cv", "v"), "4"), M("u", "v", "*", "2"),
                new ControlR("ctl2", M("cs", "s"), "abc"), M("s", "s"));
            Assert.Equal("8", w.Results["u"]);
            Assert.Equal("\"abc\"", w.Results["s"]);
        }

        [Fact]
        public void SummationAndProduction()
        {
            // The sum of i*i for i = 1..4 is 1+4+9+16 = 30; the product of k for k = 1..5 is
            // 1*2*3*4*5 = 120.
            var w = Run(M("s", new Sum("i", "1", "4", L("i", "*", "i"))),
                M("p", new Prod("k", "1", "5", L("k"))));
            Assert.Equal("30", w.Results["s"]);
            Assert.Equal("120", w.Results["p"]);
        }

        [Fact]
        public void ComparisonsAndLogicalOperators()
        {
            var w = Run(M("lt", "3", "<", "5"), M("eq", "3", "=", "4"), M("ne", "3", "≠", "4"), M("ge", "2", "≥", "2"),
                M("and", "1", "∧", "0"), M("or", "1", "∨", "0"), M("xor", "1", "⊕", "1"), M("not", "¬", "0"));
            // Truth values are 1 and 0: 3<5, 3≠4, 2≥2, 1∨0 and ¬0 give 1, while 3=4, 1∧0 and 1⊕1
            // give 0.
            Assert.Equal(new[] { "1", "0", "1", "1", "0", "1", "0", "1" },
                new[] { "lt", "eq", "ne", "ge", "and", "or", "xor", "not" }.Select(id => w.Results[id]));
        }

        [Fact]
        public void SyntaxAndRuntimeErrorsAreReportedOnTheirRegions()
        {
            // "2 +" has no right operand and 1/0 fails at run time; c still gives 2, so an error
            // in one region does not stop the regions after it.
            var w = Run(M("a", "2", "+"), M("b", new Div(L("1"), L("0"))), M("c", "1", "+", "1"));
            Assert.IsType<ErrorUnknown>(w.Messages.Single(m => m.RegionId == "a"));
            Assert.IsType<ErrorDivideByZero>(w.Messages.Single(m => m.RegionId == "b"));
            Assert.Equal("2", w.Results["c"]);
        }

        [Fact]
        public void GetDataReadsATableThroughOdbc()
        {
            // Needs an ODBC data source named by the first argument that holds a measurements
            // table. Every cell comes back as a string, so the rows (1, 2.5), (2, 3) and (3, 10)
            // render quoted.
            var w = Run(M("d", "getData", B(new Str("SellaVanTest"), ",", new Str("SELECT id, width FROM measurements ORDER BY id"))));
            Assert.Equal("[\"1\",\"2.5\";\"2\",\"3\";\"3\",\"10\"]", w.Results["d"]);
        }

        [Fact]
        public void GetDataReportsAnUnknownSourceAndAnEmptyResultOnTheirRegions()
        {
            // An unknown source name gives a database error, and a query that returns no rows
            // gives a runtime error.
            var w = Run(M("u", "getData", B(new Str("NoSuchSource"), ",", new Str("SELECT 1"))),
                M("e", "getData", B(new Str("SellaVanTest"), ",", new Str("SELECT id FROM measurements WHERE id > 99"))));
            Assert.IsType<ErrorDatabase>(w.Messages.Single(m => m.RegionId == "u"));
            Assert.IsType<ErrorRuntime>(w.Messages.Single(m => m.RegionId == "e"));
        }

        [Fact]
        public void DrawingBlockGivesItsDrawingToTheDrawingRegion()
        {
            // The test factory is registered before Run so that the drawing block can get a
            // TestDrawing through IDrawingFactory.
            FactoryLibrary.RegisterFactories(new DrawingFactory());
            // The block takes its name from the expression "plan", and a drawing region finds it
            // by that name; "other" matches no block.
            var w = Run(new DrawingBeginR("begin", M("name", "plan")), M("in", "w", ":=", "2"), new DrawingEndR("end"),
                new DrawingR("view", "plan"), new DrawingR("missing", "other"));
            Assert.Equal("2", w.Results["in"]);
            Assert.IsType<TestDrawing>(w.Drawings["view"]);
            Assert.IsType<ErrorMissingDrawingBegin>(w.Messages.Single(m => m.RegionId == "missing"));
        }

        [Fact]
        public void PowersRootsAbsoluteValueInverseAndColumn()
        {
            // 3² = 9 and √16 = 4. NRoot takes the degree first, so the cube root of 8 is 2. |-4| =
            // 4, and column 2 of [1,2;3,4] is the 2 by 1 matrix [2;4].
            var w = Run(M("sq", new Pow(L("3"), L("2"))), M("r", new Sqrt(L("16"))), M("n", new NRoot(L("3"), L("8"))),
                M("abs", new Abs(L("-", "4"))),
                M("m", "A", ":=", new Mat(2, 2, "1", "2", "3", "4")), M("col", new Col(L("A"), L("2"))));
            Assert.Equal(new[] { "9", "4", "2", "4", "[2;4]" }, new[] { "sq", "r", "n", "abs", "col" }.Select(id => w.Results[id]));
        }

        [Fact]
        public void GreekNamesGlobalAssignmentUnitsEvaluationAndLineBreakPlus()
        {
            // α ≡ 2 assigns globally. u keeps its units as 2*kg/s, Res asks for the value of α+1 =
            // 3, and PlusLB adds its lines: 1 + 2*2 = 5. The result of g itself is not checked.
            var w = Run(M("g", "α", "≡", "2"), M("u", new Div(L("α", "*", "kg"), L("s"))), M("e", "α", "+", "1", new Res()),
                M("lb", new PlusLB(L("1"), L("2", "*", "α"))));
            Assert.Equal("2*kg/s", w.Results["u"]);
            Assert.Equal("3", w.Results["e"]);
            Assert.Equal("5", w.Results["lb"]);
        }

        #region The worker and the region tokens

        /// <summary>
        /// Each call makes a new Worker over the given regions, asks EngineFactory for an engine
        /// over it and returns the worker for reading Results, Drawings and Messages.
        /// </summary>
        private static Worker Run(params IRegionToken[] regions)
        {
            var worker = new Worker { Regions = regions.ToList() };
            EngineFactory.GetEngine(worker).Run();
            return worker;
        }

        private class Worker : ICalculationWorker
        {
            /// <summary>
            /// The list can be replaced between runs, as the reuse test does; GetRegionTokens
            /// returns whatever list is current.
            /// </summary>
            public List<IRegionToken> Regions;
            public Dictionary<string, string> Results = new Dictionary<string, string>();
            public Dictionary<string, IDrawing> Drawings = new Dictionary<string, IDrawing>();
            public List<ICoreMessage> Messages = new List<ICoreMessage>();

            /// <summary>
            /// Reports false on every call, so no run sees an abort.
            /// </summary>
            public bool IsAborted { get { return false; } }
            public IEnumerable<IRegionToken> GetRegionTokens() { return Regions; }
            /// <summary>
            /// With duplicate ids the first matching region is returned; an unknown id gives null.
            /// </summary>
            public IRegionToken GetRegionToken(string id) { return Regions.FirstOrDefault(r => r.Id == id); }
            /// <summary>
            /// The result is rendered at once, so later changes to the token do not alter the
            /// stored text; a second result for the same id replaces the first.
            /// </summary>
            public void SetResult(IMathExpressionToken region, IMathToken result) { Results[region.Id] = Render(result); }
            public void SetDrawing(IDrawingRegionToken region, IDrawing drawing) { Drawings[region.Id] = drawing; }
            public void SetMessage(ICoreMessage message) { Messages.Add(message); }
        }

        private static string Render(IMathToken token)
        {
            // Doubles use the round-trip format with the invariant culture, so 0.75 renders as
            // "0.75" whatever the current locale.
            if (token is IDoubleToken) return ((IDoubleToken)token).Value.ToString("R", CultureInfo.InvariantCulture);
            if (token is ITextToken) return ((ITextToken)token).GetText();
            // These checks must come before the container fallback: Mul, Text and Str are also Tok
            // containers with no children, and the fallback would render them as an empty string.
            if (token is IMultiplyToken) return "*";
            if (token is IStringToken) return "\"" + ((IStringToken)token).String.GetText() + "\"";
            var m = token as IMatriceToken;
            // Rows are joined with ';' and cells with ','. Row i takes cells i*Columns to
            // i*Columns+Columns-1, so a 2 by 3 matrix of 1..6 gives [1,2,3;4,5,6].
            if (m != null)
                return "[" + string.Join(";", Enumerable.Range(0, m.Rows).Select(i =>
                    string.Join(",", m.Tokens.Skip(i * m.Columns).Take(m.Columns).Select(Render)))) + "]";
            // Any other token is cast to a container and its children are concatenated with no
            // separator; a token that is not a container throws InvalidCastException.
            return string.Concat(((IContainerToken)token).Tokens.Select(Render));
        }

        /// <summary>
        /// Takes the region id first, then the parts of its expression in order, each turned into a
        /// token by Tok.Of.
        /// </summary>
        private static IMathExpressionToken M(string id, params object[] parts) { return new MathR(id, L(parts)); }

        private static Lin L(params object[] parts) { return new Lin(parts.Select(Tok.Of)); }

        /// <summary>
        /// Bracket containers hold function arguments, such as the comma-separated list of
        /// pow(2,10).
        /// </summary>
        private static Bracket B(params object[] parts) { return new Bracket(parts.Select(Tok.Of)); }

        private class MathR : IMathExpressionToken
        {
            public MathR(string id, ILinearContainerToken tokens) { Id = id; TokenContainer = tokens; }
            public string Id { get; private set; }
            public ILinearContainerToken TokenContainer { get; private set; }
            /// <summary>
            /// Each read returns a new Builder. The engine's results reach the test through
            /// Worker.SetResult, so this region's own SetResult does nothing.
            /// </summary>
            public ITokenBuilder TokenBuilder { get { return new Builder(); } }
            public void SetResult(IMathToken mathToken) { }
        }

        /// <summary>
        /// A region that carries only its id, used for the closing and marker regions.
        /// </summary>
        private class Simple : IRegionToken { public Simple(string id) { Id = id; } public string Id { get; private set; } }
        private class ElseR : Simple, IElseRegionToken { public ElseR(string id) : base(id) { } }
        private class EndIfR : Simple, IEndIfRegionToken { public EndIfR(string id) : base(id) { } }
        private class NextR : Simple, INextRegionToken { public NextR(string id) : base(id) { } }
        private class ExitForR : Simple, IExitForRegionToken { public ExitForR(string id) : base(id) { } }

        private class IfR : Simple, IIfRegionToken
        {
            public IfR(string id, IMathExpressionToken condition) : base(id) { Condition = condition; }
            public IMathExpressionToken Condition { get; private set; }
            public IEnumerable<IRegionToken> Tokens { get { return new IRegionToken[0]; } }
        }

        private class ElseIfR : Simple, IElseIfRegionToken
        {
            public ElseIfR(string id, IMathExpressionToken condition) : base(id) { Condition = condition; }
            public IMathExpressionToken Condition { get; private set; }
            public IEnumerable<IRegionToken> Tokens { get { return new IRegionToken[0]; } }
        }

        private class DrawingBeginR : Simple, IDrawingBeginRegionToken
        {
            public DrawingBeginR(string id, IMathExpressionToken name) : base(id) { DrawingName = name; }
            public IMathExpressionToken DrawingName { get; private set; }
            public IEnumerable<IRegionToken> Tokens { get { return new IRegionToken[0]; } }
        }

        private class IfAssignR : Simple, IIfWithAssignmentRegionToken
        {
            /// <summary>
            /// Variable names where the chosen branch's value goes, and Condition picks the branch.
            /// </summary>
            public IfAssignR(string id, IMathExpressionToken variable, IMathExpressionToken condition) : base(id) { Variable = variable; Condition = condition; }
            public IMathExpressionToken Variable { get; private set; }
            public IMathExpressionToken Condition { get; private set; }
            public IEnumerable<IRegionToken> Tokens { get { return new IRegionToken[0]; } }
        }

        private class ControlR : Simple, IControlRegionToken
        {
            /// <summary>
            /// Value is the control's raw text; the control test shows whether the engine reads it
            /// as a number or a string.
            /// </summary>
            public ControlR(string id, IMathExpressionToken variable, string value) : base(id) { Variable = variable; Value = value; }
            public IMathExpressionToken Variable { get; private set; }
            public string Value { get; private set; }
            public IEnumerable<IRegionToken> Tokens { get { return new IRegionToken[0]; } }
        }

        private class DrawingEndR : Simple, IDrawingEndRegionToken { public DrawingEndR(string id) : base(id) { } }

        private class DrawingR : Simple, IDrawingRegionToken
        {
            public DrawingR(string id, string name) : base(id) { Name = name; }
            public string Name { get; private set; }
            public void SetDrawing(IDrawing drawing) { }
        }

        private class TestDrawing : IDrawing
        {
            public string Name { get { return string.Empty; } }
            public IEnumerable<IDrawingShape> Shapes { get { return new IDrawingShape[0]; } }
            public void AddShape(IDrawingShape shape) { }
        }

        private class DrawingFactory : IDrawingFactory, IFactoryProvider
        {
            /// <summary>
            /// Registers this object as the IDrawingFactory; only Drawing() works, and each shape
            /// method throws NotSupportedException.
            /// </summary>
            public IEnumerable<FactoryElement> GetFactories() { return new[] { new FactoryElement(this, typeof(IDrawingFactory)) }; }
            public IDrawing Drawing() { return new TestDrawing(); }
            public ILine Line(double x1, double y1, double x2, double y2) { throw new NotSupportedException(); }
            public IRectangle Rectangle(double x1, double y1, double x2, double y2) { throw new NotSupportedException(); }
            public IEllipse Ellipse(double x, double y, double radiusX, double radiusY) { throw new NotSupportedException(); }
            public IArc Arc(double radiusX, double radiusY, double startX, double startY, double endX, double endY, double rotationAngle, bool isClockwise, bool isLargeArc) { throw new NotSupportedException(); }
            public IText Text(string text, double x, double y) { throw new NotSupportedException(); }
        }

        private class ForR : IForRegionToken
        {
            public ForR(string id, string counter, string start, string end, string step)
            {
                // All four expressions are math regions with the for region's own id, so anything
                // the engine reports on them is keyed by that id in Worker.
                Id = id; Counter = M(id, counter); Start = M(id, start); End = M(id, end); Step = M(id, step);
            }
            public string Id { get; private set; }
            public IMathExpressionToken Counter { get; private set; }
            public IMathExpressionToken Start { get; private set; }
            public IMathExpressionToken End { get; private set; }
            public IMathExpressionToken Step { get; private set; }
            public IEnumerable<IRegionToken> Tokens { get { return new IRegionToken[0]; } }
        }

        private class WhileR : IWhileRegionToken
        {
            public WhileR(string id, IMathExpressionToken condition) { Id = id; Condition = condition; }
            public string Id { get; private set; }
            public IMathExpressionToken Condition { get; private set; }
            public IEnumerable<IRegionToken> Tokens { get { return new IRegionToken[0]; } }
        }

        /// <summary>
        /// The math tokens of the tests: a container of tokens with an id.
        /// </summary>
        private class Tok : IDynamicContainerToken, ITokens
        {
            /// <summary>
            /// Children in order; subclasses expose their named parts by index into this list.
            /// </summary>
            protected readonly List<IMathToken> items;
            /// <summary>
            /// A null list gives no children, and each token gets a fresh Guid as its Id.
            /// </summary>
            public Tok(IEnumerable<IMathToken> tokens = null) { items = (tokens ?? new IMathToken[0]).ToList(); Id = Guid.NewGuid(); }

            /// <summary>
            /// Tokens pass through unchanged, and each operator string maps to its token. Any other
            /// string, such as a number, a name, a function or a unit, becomes a Text token. A part
            /// that is neither a token nor a string throws InvalidCastException at the cast.
            /// </summary>
            public static IMathToken Of(object part)
            {
                var token = part as IMathToken;
                if (token != null) return token;
                switch ((string)part)
                {
                    case "+": return new Plus();
                    case "-": return new Minus();
                    case "*": return new Mul();
                    case ":=": return new Assign();
                    case "←": return new LocalAssign();
                    case ",": return new Comma();
                    case "=": return new Eq();
                    case "≠": return new Ne();
                    case "<": return new Lt();
                    case ">": return new Gt();
                    case "≥": return new Ge();
                    case "∧": return new And();
                    case "∨": return new Or();
                    case "⊕": return new Xor();
                    case "¬": return new Not();
                    case "≡": return new GAssign();
                    default: return new Text((string)part);
                }
            }

            public Guid Id { get; private set; }
            /// <summary>
            /// These tokens are not linked to their parents: Parent, Previous and Next are null,
            /// IndexOfThis is 0, and ITokens.Previous and Next throw.
            /// </summary>
            public IContainerToken Parent { get { return null; } }
            public IMathToken Previous { get { return null; } }
            public IMathToken Next { get { return null; } }
            public int IndexOfThis { get { return 0; } }
            public ITokenProperties Properties { get { return null; } }
            public ITokens Tokens { get { return this; } }
            public int Count { get { return items.Count; } }
            public IMathToken this[int index] { get { return items[index]; } }
            public IMathToken First { get { return items.FirstOrDefault(); } }
            public IMathToken Last { get { return items.LastOrDefault(); } }
            IMathToken ITokens.Previous(IMathToken token) { throw new NotSupportedException(); }
            IMathToken ITokens.Next(IMathToken token) { throw new NotSupportedException(); }
            public IEnumerator<IMathToken> GetEnumerator() { return items.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
            public void Add(IMathToken token) { items.Add(token); }
            public void Add(IEnumerable<IMathToken> tokens) { items.AddRange(tokens); }
            public void Insert(int index, IMathToken token) { items.Insert(index, token); }
            public void Remove(IMathToken token) { items.Remove(token); }
            public void Remove(int index) { items.RemoveAt(index); }
            public void Replace(IEnumerable<IMathToken> oldTokens, IEnumerable<IMathToken> newTokens) { throw new NotSupportedException(); }
            public void Replace(IMathToken source, IMathToken destination) { throw new NotSupportedException(); }
            /// <summary>
            /// Index replacement writes in place; the other two Replace overloads throw.
            /// </summary>
            public void Replace(int index, IMathToken token) { items[index] = token; }
        }

        private class Lin : Tok, ILinearContainerToken { public Lin(IEnumerable<IMathToken> t = null) : base(t) { } }
        private class Bracket : Tok, IBracketToken
        {
            public Bracket(IEnumerable<IMathToken> t) : base(t) { }
            public bool ShowClosingBracket { get { return true; } }
            public void CloseBracket(bool bracketClosed) { }
        }
        private class Text : Tok, ITextToken
        {
            private readonly string text;
            /// <summary>
            /// Stores its text as a plain string with no symbol children, and the symbol members
            /// below change nothing.
            /// </summary>
            public Text(string text) { this.text = text; }
            public string GetText() { return text; }
            public void Add(ISymbolToken token) { }
            public void Insert(int index, ISymbolToken token) { }
            public void Remove(ISymbolToken token) { }
        }
        private class Dbl : Tok, IDoubleToken { public Dbl(double v) { Value = v; } public double Value { get; private set; } }
        private class Str : Tok, IStringToken { public Str(string s) { String = new Text(s); } public ITextToken String { get; private set; } }
        private class Plus : Tok, IPlusToken { }
        private class Minus : Tok, IMinusToken { }
        private class Mul : Tok, IMultiplyToken { public MultiplyTypeEnum MultiplyType { get { return MultiplyTypeEnum.Small; } } }
        private class Assign : Tok, IAssignmentToken { }
        private class LocalAssign : Tok, ILocalAssignmentToken { }
        private class Comma : Tok, ICommaToken { }
        private class Eq : Tok, IEqualToToken { }
        private class Ne : Tok, INotEqualToToken { }
        private class Lt : Tok, ILessThanToken { }
        private class Gt : Tok, IGreaterThanToken { }
        private class Ge : Tok, IGreaterThanOrEqualToToken { }
        private class And : Tok, IAndToken { }
        private class Or : Tok, IOrToken { }
        private class Xor : Tok, IXorToken { }
        private class Not : Tok, INotToken { }
        private class Div : Tok, IDivToken
        {
            public Div(IMathToken dividend, IMathToken divisor) : base(new[] { dividend, divisor }) { }
            /// <summary>
            /// Named parts are views on fixed child slots, dividend at 0 and divisor at 1; the
            /// setters write into the same list.
            /// </summary>
            public IMathToken Dividend { get { return items[0]; } set { items[0] = value; } }
            public IMathToken Divisor { get { return items[1]; } set { items[1] = value; } }
        }
        private class Pow : Tok, IPowerToken
        {
            public Pow(IMathToken mantisa, IMathToken exponent) : base(new[] { mantisa, exponent }) { }
            public IMathToken Mantisa { get { return items[0]; } set { items[0] = value; } }
            public IMathToken Exponent { get { return items[1]; } set { items[1] = value; } }
        }
        private class Sqrt : Tok, ISquareRootToken { public Sqrt(IMathToken r) : base(new[] { r }) { } public IMathToken Radicand { get { return items[0]; } } }
        private class NRoot : Tok, INthRootToken
        {
            public NRoot(IMathToken degree, IMathToken radicand) : base(new[] { degree, radicand }) { }
            public IMathToken Degree { get { return items[0]; } }
            public IMathToken Radicand { get { return items[1]; } }
        }
        private class Abs : Tok, IModuleToken { public Abs(IMathToken v) : base(new[] { v }) { } public IMathToken Value { get { return items[0]; } } }
        private class Col : Tok, IColumnToken
        {
            public Col(IMathToken variable, IMathToken column) : base(new[] { variable, column }) { }
            public IMathToken Variable { get { return items[0]; } }
            public IMathToken Column { get { return items[1]; } }
        }
        private class PlusLB : Tok, IPlusWithLineBreakToken { public PlusLB(params IMathToken[] lines) : base(lines) { } }
        private class Res : Tok, IResultToken { public IMathToken Contents { get { return null; } } }
        private class GAssign : Tok, IGlobalAssignmentToken { }
        private class Opt : Tok, IOptionalParametersToken
        {
            public Opt(IMathToken content) : base(new[] { content }) { }
            public IMathToken Content { get { return items[0]; } set { items[0] = value; } }
        }
        private class Idx : Tok, IIndexToken
        {
            /// <summary>
            /// The matrix name becomes a Text at child 0, and the index container at child 1 holds
            /// the row, then the column.
            /// </summary>
            public Idx(string matrix, IMathToken index) : base(new[] { new Text(matrix), index }) { }
            public IMathToken Matrix { get { return items[0]; } }
            public IMathToken Index { get { return items[1]; } }
        }
        private class Series : Tok
        {
            /// <summary>
            /// Counter, start and end become Text children 0 to 2, and the body is child 3.
            /// </summary>
            public Series(string counter, string start, string end, IMathToken body) : base(new[] { new Text(counter), new Text(start), new Text(end), body }) { }
            public IMathToken Counter { get { return items[0]; } }
            public IMathToken Start { get { return items[1]; } }
            public IMathToken End { get { return items[2]; } }
            public IMathToken Body { get { return items[3]; } }
        }
        private class Sum : Series, ISumToken { public Sum(string c, string s, string e, IMathToken b) : base(c, s, e, b) { } }
        private class Prod : Series, IProductToken { public Prod(string c, string s, string e, IMathToken b) : base(c, s, e, b) { } }
        private class Mat : Tok, IMatriceToken
        {
            /// <summary>
            /// Cells are given row by row and turned into tokens by Tok.Of; their count is not
            /// checked against rows times columns.
            /// </summary>
            public Mat(int rows, int columns, params object[] cells) : this(rows, columns, cells.Select(Of)) { }
            public Mat(int rows, int columns, IEnumerable<IMathToken> cells) : base(cells) { Rows = rows; Columns = columns; }
            public int Rows { get; private set; }
            public int Columns { get; private set; }
            /// <summary>
            /// Indexes are 1-based and row-major: in a 2 by 3 matrix, [2,1] reads
            /// items[(2-1)*3+1-1] = items[3], the fourth cell.
            /// </summary>
            public IMathToken this[int row, int column] { get { return items[(row - 1) * Columns + column - 1]; } set { } }
            public void FindCoordinates(IMathToken token, out int row, out int column, out bool infixPosition) { throw new NotSupportedException(); }
            public void InsertCells(int positionRow, int positionColumn, int rowsCount, int columnCount) { }
            public void DeleteCells(int positionRow, int positionColumn, int rowsCount, int columnCount) { }
        }

        /// <summary>
        /// The token factories the engine writes its results with.
        /// </summary>
        private class Builder : ITokenBuilder, IDoubleTokenFactory, ITextTokenFactory, ILinearContainerTokenFactory,
            IMultiplyTokenFactory, IMatriceTokenFactory, IStringTokenFactory
        {
            /// <summary>
            /// One object serves as every factory: Get casts itself to the requested interface, so
            /// a factory type it does not implement throws InvalidCastException.
            /// </summary>
            public T Get<T>() where T : ITokenFactory { return (T)(object)this; }
            /// <summary>
            /// Returns the same instance rather than a copy, so a clone and its source are one
            /// object.
            /// </summary>
            public IMathToken Clone(IMathToken token) { return token; }
            public bool IsSupported(IMathToken token) { return true; }
            public IDoubleToken New(double value) { return new Dbl(value); }
            ITextToken ITextTokenFactory.New() { return new Text(string.Empty); }
            ITextToken ITextTokenFactory.New(string text) { return new Text(text); }
            ILinearContainerToken ILinearContainerTokenFactory.New() { return new Lin(); }
            IMultiplyToken IMultiplyTokenFactory.New() { return new Mul(); }
            /// <summary>
            /// With no cells given, this resolves to the params constructor with an empty list, so
            /// the matrix starts with no cells.
            /// </summary>
            IMatriceToken IMatriceTokenFactory.New(int rows, int columns) { return new Mat(rows, columns); }
            IMatriceToken IMatriceTokenFactory.New(int rows, int columns, IEnumerable<IMathToken> tokens) { return new Mat(rows, columns, tokens); }
            IStringToken IStringTokenFactory.New() { return new Str(string.Empty); }
            IStringToken IStringTokenFactory.New(string text) { return new Str(text); }
        }

        #endregion
    }
}
