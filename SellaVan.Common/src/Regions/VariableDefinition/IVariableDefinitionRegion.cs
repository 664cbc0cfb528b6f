/*
 * Combines IStaticRegionContainer, IGiveFocusToChild, IRegionLook and ICalculationIsNecessary with
 * a single VariableDefinition math expression region.
 */
using SellaVan.Common.Look;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.Common.Calculator;

namespace SellaVan.Common.Regions.VariableDefinition
{
    public interface IVariableDefinitionRegion : IStaticRegionContainer, IGiveFocusToChild, IRegionLook, ICalculationIsNecessary
    {
        IMathExpressionRegion VariableDefinition { get; }
    }
}
