/*
 * An area that also reports its width and height as doubles.
 */
namespace SellaVan.Common.Regions.MathExpression.Areas
{
    public interface ITableArea : IArea
    {
        double Width { get; }
        double Height { get; }
    }
}
