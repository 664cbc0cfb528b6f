/*
 * Static container token that exposes two child tokens, Variable and Column.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IColumnToken :
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        IMathToken Variable { get; }
        IMathToken Column { get; }
    }
}
