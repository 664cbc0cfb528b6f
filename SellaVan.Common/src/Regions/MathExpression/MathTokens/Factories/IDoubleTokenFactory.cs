/*
 * Creates a number token that holds the double value passed in.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IDoubleTokenFactory : ITokenFactory
    {
        IDoubleToken New(double value);
    }
}
