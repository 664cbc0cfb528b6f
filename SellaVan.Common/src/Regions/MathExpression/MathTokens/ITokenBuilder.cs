/*
 * Finds a token factory by its interface type through the generic Get, and clones tokens directly.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface ITokenBuilder
    {
        TokenFactoryType Get<TokenFactoryType>() where TokenFactoryType : ITokenFactory;
        IMathToken Clone(IMathToken token);
    }
}
