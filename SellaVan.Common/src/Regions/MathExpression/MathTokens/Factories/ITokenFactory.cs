/*
 * Base contract for every token factory: it reports whether it supports a token and clones that
 * token.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ITokenFactory
    {
        bool IsSupported(IMathToken token);
        IMathToken Clone(IMathToken token);
    }
}
