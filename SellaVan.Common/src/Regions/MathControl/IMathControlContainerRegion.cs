/*
 * A container region pairing a variable math expression with an inner math control and exposing a
 * string Value. It has a look and takes part in calculation.
 */
using SellaVan.Common.Calculator;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.MathControl
{
    public interface IMathControlContainerRegion : IStaticRegionContainer, IRegion, IRegionModel, IRegionLook, ICalculationIsNecessary
    {
        IMathExpressionRegion Variable { get; }
        IMathControlRegion InnerControl { get; }

        string Value { get; }
    }
}
