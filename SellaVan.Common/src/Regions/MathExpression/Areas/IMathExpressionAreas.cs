/*
 * Joins the math expression region contract and ICalculationIsNecessary with one root container
 * area, so the region's visual area tree can be reached from the region itself.
 */
using SellaVan.Common.Calculator;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Styles;
using System.Windows;

namespace SellaVan.Common.Regions.MathExpression.Areas
{
    public interface IMathExpressionAreas : IMathExpressionRegion, ICalculationIsNecessary
    {
        IContainerArea Areas { get; }
    }
}
