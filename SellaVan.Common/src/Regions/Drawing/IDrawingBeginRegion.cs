/*
 * A container region whose DrawingName math expression region names a drawing. It passes focus to
 * a child, has a look, and takes part in calculation and error highlighting.
 */
using SellaVan.Common.Calculator;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.Drawing
{
    public interface IDrawingBeginRegion : IStaticRegionContainer, IRegion, IRegionModel, IGiveFocusToChild, IRegionLook, ICalculationIsNecessary, IErrorHighlighting
    {
        IMathExpressionRegion DrawingName { get; }
    }
}
