/*
 * Token factory that adds a parameterless New returning an IIndexToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IIndexTokenFactory : ITokenFactory
    {
        IIndexToken New();
    }
}
