/*
 * Token factory that adds a parameterless New returning an IOptionalParametersToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IOptionalParametersTokenFactory : ITokenFactory
    {
        IOptionalParametersToken New();
    }
}
