/*
 * Token factory that adds a parameterless New returning an IGlobalAssignmentToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IGlobalAssignmentTokenFactory : ITokenFactory
    {
        IGlobalAssignmentToken New();
    }
}
