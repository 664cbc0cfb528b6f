/*
 * Token factory that adds a parameterless New returning an IAssignmentToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IAssignmentTokenFactory : ITokenFactory
    {
        IAssignmentToken New();
    }
}
