/*
 * An area that also holds child areas through an indexed IAreas collection.
 */
namespace SellaVan.Common.Regions.MathExpression.Areas
{
    public interface IContainerArea : IArea
    {
        IAreas Areas { get; }
    }
}
