/*
 * Token that holds child tokens and a count, and can replace a child either by the child token
 * itself or by its index.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IContainerToken : IMathToken
    {
        ITokens Tokens { get; }
        int Count { get; }
        void Replace(IMathToken source, IMathToken destination);
        void Replace(int index, IMathToken token);
    }
}
