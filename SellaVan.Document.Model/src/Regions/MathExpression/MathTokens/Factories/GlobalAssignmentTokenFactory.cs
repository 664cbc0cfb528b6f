/*
 * Factory registered under IGlobalAssignmentTokenFactory that recognises global assignment tokens,
 * creates new ones on the factory's expression manager, and clones them.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IGlobalAssignmentTokenFactory))]
    internal class GlobalAssignmentTokenFactory : TokenFactory, IGlobalAssignmentTokenFactory
    {
        public GlobalAssignmentTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IGlobalAssignmentToken;
        }

        public IGlobalAssignmentToken New()
        {
            return new GlobalAssignmentToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The clone starts as a fresh token with a new Id; CopyProperties receives the source
            // and this instance, and no children are cloned.
            return CopyProperties(token, new GlobalAssignmentToken(ExpressionManager));
        }
    }
}
