/*
 * Gives access to the editing-line area and to the math expression whose area tree it belongs to.
 */
namespace SellaVan.Common.Regions.MathExpression.Areas
{
    public interface IAreaManager
    {
        IEditingLineArea EditingLineArea { get; }
        IMathExpressionAreas MathExpression { get; }
    }
}
