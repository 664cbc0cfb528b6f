/*
 * Static container token with four named children, Counter, Start, End and Body, the same shape as
 * IProductToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface ISumToken :
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        IMathToken Counter { get; }

        IMathToken Start { get; }

        IMathToken End { get; }

        IMathToken Body { get; }
    }
}
