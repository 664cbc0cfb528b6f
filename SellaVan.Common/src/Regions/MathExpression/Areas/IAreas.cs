/*
 * Read-only collection of areas that exposes an integer indexer and a count.
 */
namespace SellaVan.Common.Regions.MathExpression.Areas
{
    public interface IAreas
    {
        IArea this[int index] { get; }
        int Count { get; }
    }
}
