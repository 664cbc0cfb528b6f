/*
 * A linear container token that can be edited dynamically and also exposes a double Value.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IDoubleToken :
        ILinearContainerToken,
        IDynamicContainerToken
    {
        double Value { get; }
    }
}
