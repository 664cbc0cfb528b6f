using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IAndTokenFactory))]
    internal class AndTokenFactory : TokenFactory, IAndTokenFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AndTokenFactory"/> class.
        /// </summary>
        /// <param name="expressionManager">The expression manager.</param>
        public AndTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        /// <summary>
        /// Determines whether the specified token is supported.
        /// </summary>
        /// <param name="token">The token to check.</param>
        /// <returns>
        /// 	<c>true</c> if the specified token is supported; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSupported(IMathToken token)
        {
            return token is IAndToken;
        }

        /// <summary>
        /// Creates new token.
        /// </summary>
        /// <returns>New token of current factory.</returns>
        public IAndToken New()
        {
            return new AndToken(ExpressionManager);
        }

        /// <summary>
        /// Clones the specified token.
        /// </summary>
        /// <param name="token">The token to clone.</param>
        /// <returns>Clone of the specifed token.</returns>
        public IMathToken Clone(IMathToken token)
        {
            return CopyProperties(token, new AndToken(ExpressionManager));
        }
    }
}
