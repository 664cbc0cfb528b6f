/*
 * Replaces a container's children with clones of another container's children, made through the
 * expression's Create factory, and returns the target.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers
{
    internal static class TokenFactoriesHelper
    {
        internal static IMathToken CloneChildren(ContainerToken fromToken, ContainerToken toToken, IExpressionManager expressionManager)
        {
            // The query is deferred, so each clone is made only when AddRange enumerates it, after
            // Clear has emptied toToken.
            IEnumerable<IMathToken> tokens = from token in fromToken.Tokens select expressionManager.MathExpression.Create.Clone(token);

            toToken.Tokens.Clear();
            toToken.Tokens.AddRange(tokens);

            return toToken;
        }
    }
}
