/*
 * Declares a node in the visual area tree: its WPF element, the container area that holds it, and
 * the math expression that owns it.
 */
using System.Windows;

namespace SellaVan.Common.Regions.MathExpression.Areas
{
    public interface IArea
    {
        FrameworkElement Content { get; }
        IContainerArea Parent { get; }
        IMathExpressionAreas Expression { get; }
    }
}
