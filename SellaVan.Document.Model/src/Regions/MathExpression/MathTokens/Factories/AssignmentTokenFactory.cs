/*
 * Builds and copies assignment operator tokens. Each token gets the IExpressionManager that was
 * passed to the constructor and is kept by the TokenFactory base. New returns a fresh
 * AssignmentToken, while Clone creates an empty one and lets the base CopyProperties fill it from
 * the source token.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Assignment operator token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IAssignmentTokenFactory))]
    class AssignmentTokenFactory : TokenFactory, IAssignmentTokenFactory
    {
        public AssignmentTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            // Because this uses "is", a null token gives false and any object implementing
            // IAssignmentToken gives true.
            return token is IAssignmentToken;
        }

        public IAssignmentToken New()
        {
            return new AssignmentToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            return CopyProperties(token, new AssignmentToken(ExpressionManager));
        }
    }
}
