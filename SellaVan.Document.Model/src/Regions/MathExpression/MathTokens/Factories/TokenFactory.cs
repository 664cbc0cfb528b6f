/*
 * Base for token factories: it holds the expression manager handed to new tokens and copies
 * property entries between tokens for clone methods.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using System.Windows.Threading;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    internal abstract class TokenFactory : DispatcherObject
    {
        protected IExpressionManager ExpressionManager { get; private set; }

        protected TokenFactory(IExpressionManager expressionManager)
        {
            this.ExpressionManager = expressionManager;
        }

        /// <summary>
        /// Keys on tokenFrom overwrite matching keys on tokenTo, other entries stay, and tokenTo is
        /// returned.
        /// </summary>
        protected IMathToken CopyProperties(IMathToken tokenFrom, IMathToken tokenTo)
        {
            tokenFrom.Properties.CopyTo(tokenTo.Properties);

            return tokenTo;
        }
    }
}
