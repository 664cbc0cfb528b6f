/*
 * Turns document regions into token objects that capture each region's full id and, for regions
 * that hold math expressions, child MathExpressionToken objects created in the constructor.
 * Container tokens keep those children in the Tokens list, and their typed properties read them
 * back by index, so the order of the Add calls in each constructor decides what each property
 * returns. Explicit interface members expose the same children as interface types.
 * DrawingRegionToken instead keeps its region and forwards Name reads and SetDrawing calls to it.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using System.Linq;
using SellaVan.Common.Regions.RegionTokens;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Regions.RegionTokens
{
    public abstract class RegionToken : IRegionToken
    {
        /// <summary>
        /// Read from region.FullId once, in the constructor; later changes to the region's id are
        /// not reflected here.
        /// </summary>
        public string Id { get; private set; }

        protected RegionToken(IRegion region)
        {
            Id = region.FullId;
        }


    }

    public abstract class ContainerRegionToken : RegionToken, IContainerRegionToken
    {
        /// <summary>
        /// The setter is public, so the list can be replaced; the index-based properties in
        /// subclasses assume the order filled by their constructors.
        /// </summary>
        public List<RegionToken> Tokens { get; set; }

        protected ContainerRegionToken(IRegion region)
            : base(region)
        {
            Tokens = new List<RegionToken>();
        }

        IEnumerable<IRegionToken> IContainerRegionToken.Tokens
        {
            // Cast gives a lazy view over the current list, so tokens added after this is read
            // still appear when it is enumerated.
            get { return Tokens.Cast<IRegionToken>(); }
        }
    }

    public class BlockRegionToken : ContainerRegionToken, IBlockRegionToken
    {
        /// <summary>
        /// Adds no children; Tokens stays empty until filled through the public list.
        /// </summary>
        public BlockRegionToken(IStaticRegionContainer region)
            : base(region)
        { }
    }

    public class ControlRegionToken : ContainerRegionToken, IControlRegionToken
    {
        public IMathExpressionToken Variable { get; private set; }
        public string Value { get; private set; }

        public ControlRegionToken(Common.Regions.MathControl.IMathControlContainerRegion containerRegion)
            : base(containerRegion)
        {
            // Value is captured at construction; unlike DrawingRegionToken, this token does not
            // follow later changes to the region.
            Value = containerRegion.Value;
            Variable = new MathExpressionToken(containerRegion.Variable);
            // The cast back to RegionToken succeeds because MathExpressionToken instances are
            // added to List<RegionToken> in this file, so it derives from RegionToken.
            Tokens.Add((RegionToken)Variable);
        }
    }

    public class DrawingRegionToken : RegionToken, IDrawingRegionToken
    {
        /// <summary>
        /// Kept so that Name and SetDrawing act on the live region rather than on a snapshot.
        /// </summary>
        private readonly Common.Regions.Drawing.IDrawingRegion drawingRegion;

        public DrawingRegionToken(Common.Regions.Drawing.IDrawingRegion region)
            : base(region)
        {
            drawingRegion = region;
        }

        public string Name
        {
            get { return drawingRegion.Name; }
        }

        public void SetDrawing(Common.Drawing.IDrawing drawing)
        {
            drawingRegion.SetDrawing(drawing);
        }
    }

    public class DrawingBeginRegionToken : ContainerRegionToken, IDrawingBeginRegionToken
    {
        /// <summary>
        /// Index 0 is the name token added in the constructor; `as` yields null if that slot holds
        /// another token type.
        /// </summary>
        public MathExpressionToken DrawingName { get { return Tokens[0] as MathExpressionToken; } }

        public DrawingBeginRegionToken(Common.Regions.Drawing.IDrawingBeginRegion region)
            : base(region)
        {
            Tokens.Add(new MathExpressionToken(region.DrawingName));
        }

        IMathExpressionToken IDrawingBeginRegionToken.DrawingName
        {
            get { return DrawingName; }
        }
    }

    /// <summary>
    /// This token, like those for exit-for, next, else and end-if, derives straight from
    /// RegionToken and carries only the Id, with no child tokens.
    /// </summary>
    public class DrawingEndRegionToken : RegionToken, IDrawingEndRegionToken
    {
        public DrawingEndRegionToken(Common.Regions.Drawing.IDrawingEndRegion region)
            : base(region)
        { }
    }

    public class ExitForRegionToken : RegionToken, IExitForRegionToken
    {
        public ExitForRegionToken(Common.Regions.MathProgramming.IExitForRegion region)
            : base(region)
        { }
    }

    public class NextRegionToken : RegionToken, INextRegionToken
    {
        public NextRegionToken(Common.Regions.MathProgramming.INextRegion region)
            : base(region)
        { }
    }

    public class ForRegionToken : ContainerRegionToken, IForRegionToken
    {
        /// <summary>
        /// Indices follow the Add order in the constructor: 0 Counter, 1 Start, 2 End, 3 Step, so
        /// Tokens[2] is End.
        /// </summary>
        public MathExpressionToken Counter { get { return Tokens[0] as MathExpressionToken; } }
        public MathExpressionToken Start { get { return Tokens[1] as MathExpressionToken; } }
        public MathExpressionToken End { get { return Tokens[2] as MathExpressionToken; } }
        public MathExpressionToken Step { get { return Tokens[3] as MathExpressionToken; } }

        public ForRegionToken(Common.Regions.MathProgramming.IForRegion region)
            : base(region)
        {
            Tokens.Add(new MathExpressionToken(region.Counter));
            Tokens.Add(new MathExpressionToken(region.Start));
            Tokens.Add(new MathExpressionToken(region.End));
            Tokens.Add(new MathExpressionToken(region.Step));
        }

        IMathExpressionToken IForRegionToken.Counter
        {
            get { return Counter; }
        }

        IMathExpressionToken IForRegionToken.Start
        {
            get { return Start; }
        }

        IMathExpressionToken IForRegionToken.End
        {
            get { return End; }
        }

        IMathExpressionToken IForRegionToken.Step
        {
            get { return Step; }
        }
    }

    public class IfWithAssignmentRegionToken : ContainerRegionToken, IIfWithAssignmentRegionToken
    {
        /// <summary>
        /// Variable is at index 0 and Condition at index 1, matching the constructor's Add order.
        /// </summary>
        public MathExpressionToken Variable { get { return Tokens[0] as MathExpressionToken; } }
        public MathExpressionToken Condition { get { return Tokens[1] as MathExpressionToken; } }

        public IfWithAssignmentRegionToken(Common.Regions.MathProgramming.IIfWithAssignmentRegion region)
            : base(region)
        {
            Tokens.Add(new MathExpressionToken(region.Variable));
            Tokens.Add(new MathExpressionToken(region.Condition));
        }

        IMathExpressionToken IIfWithAssignmentRegionToken.Variable
        {
            get { return Variable; }
        }

        IMathExpressionToken IIfWithAssignmentRegionToken.Condition
        {
            get { return Condition; }
        }
    }

    public class ElseIfRegionToken : ContainerRegionToken, IElseIfRegionToken
    {
        /// <summary>
        /// Index 0 is the condition token added in the constructor.
        /// </summary>
        public MathExpressionToken Condition { get { return Tokens[0] as MathExpressionToken; } }

        public ElseIfRegionToken(Common.Regions.MathProgramming.IElseIfRegion region) : base(region)
        {
            Tokens.Add(new MathExpressionToken(region.Condition));
        }

        IMathExpressionToken IElseIfRegionToken.Condition
        {
            get { return Condition; }
        }
    }

    public class ElseRegionToken : RegionToken, IElseRegionToken
    {
        public ElseRegionToken(Common.Regions.MathProgramming.IElseRegion region) : base(region)
        {
        }
    }

    public class EndIfRegionToken : RegionToken, IEndIfRegionToken
    {
        public EndIfRegionToken(Common.Regions.MathProgramming.IEndIfRegion region) : base(region)
        {
        }
    }
}
