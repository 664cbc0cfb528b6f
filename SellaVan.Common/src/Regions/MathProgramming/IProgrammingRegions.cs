/*
 * Declares the programming-block regions: if, else-if, if with assignment, for and while. Each is
 * a programming container region that also implements IGiveFocusToChild, and each exposes the
 * parts of its header as separate math expression regions, so every condition, counter, bound or
 * step is edited as its own expression.
 */
using SellaVan.Common.Calculator;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.MathProgramming
{
    public interface IElseIfRegion : IProgrammingContainerRegion, IGiveFocusToChild
    {
        IMathExpressionRegion Condition { get; }
    }

    /// <summary>
    /// Counter, Start, End and Step are four separate expression regions.
    /// </summary>
    public interface IForRegion : IProgrammingContainerRegion, IGiveFocusToChild
    {
        IMathExpressionRegion Counter { get; }
        IMathExpressionRegion Start { get; }
        IMathExpressionRegion End { get; }
        IMathExpressionRegion Step { get; }
    }

    public interface IIfRegion : IProgrammingContainerRegion, IGiveFocusToChild
    {
        IMathExpressionRegion Condition { get; }
    }

    /// <summary>
    /// This region holds a Variable expression as well as a Condition, whereas IIfRegion holds only
    /// a Condition.
    /// </summary>
    public interface IIfWithAssignmentRegion : IProgrammingContainerRegion, IGiveFocusToChild
    {
        IMathExpressionRegion Variable { get; }
        IMathExpressionRegion Condition { get; }
    }

    public interface IWhileRegion : IProgrammingContainerRegion, IGiveFocusToChild
    {
        IMathExpressionRegion Condition { get; }
    }
}
