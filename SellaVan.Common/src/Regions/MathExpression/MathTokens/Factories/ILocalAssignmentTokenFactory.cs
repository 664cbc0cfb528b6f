/*
 * Token factory that adds a parameterless New returning an ILocalAssignmentToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ILocalAssignmentTokenFactory : ITokenFactory
    {
        ILocalAssignmentToken New();
    }
}
