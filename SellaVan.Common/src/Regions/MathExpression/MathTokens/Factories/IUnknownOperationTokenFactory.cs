/*
 * Token factory that adds a parameterless New returning an IUnknownOperationToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IUnknownOperationTokenFactory : ITokenFactory
    {
        IUnknownOperationToken New();
    }
}
