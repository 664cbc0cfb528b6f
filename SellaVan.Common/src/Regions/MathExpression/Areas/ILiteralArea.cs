/*
 * Declares an empty literal area and a memberless vertical container area.
 */
namespace SellaVan.Common.Regions.MathExpression.Areas
{
    public interface ILiteralArea : IArea
    {
    }

    public interface IVerticalContainerArea
    {
    }
}
