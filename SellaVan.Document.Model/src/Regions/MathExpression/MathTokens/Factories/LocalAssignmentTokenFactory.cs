/*
 * Builds and copies local assignment operator tokens. Each one is made with the ExpressionManager
 * that the TokenFactory base keeps from the constructor. Clone makes a blank LocalAssignmentToken
 * and returns the result of CopyProperties from the source onto it, with no child cloning step.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Local Assignment operator token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(ILocalAssignmentTokenFactory))]
    class LocalAssignmentTokenFactory : TokenFactory, ILocalAssignmentTokenFactory
    {
        public LocalAssignmentTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            // Uses "is", so null gives false and any ILocalAssignmentToken implementation gives
            // true.
            return token is ILocalAssignmentToken;
        }

        public ILocalAssignmentToken New()
        {
            return new LocalAssignmentToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            return CopyProperties(token, new LocalAssignmentToken(ExpressionManager));
        }
    }
}
