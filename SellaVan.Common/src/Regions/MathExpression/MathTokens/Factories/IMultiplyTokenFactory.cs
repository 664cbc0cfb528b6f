/*
 * Token factory that adds a parameterless New returning an IMultiplyToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IMultiplyTokenFactory : ITokenFactory
    {
        IMultiplyToken New();
    }
}
