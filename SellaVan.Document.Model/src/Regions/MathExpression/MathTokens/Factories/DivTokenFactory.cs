/*
 * Produces division tokens, either empty or with both operands supplied, and deep-copies existing
 * ones. Every DivToken is built with the ExpressionManager stored by the TokenFactory base. Clone
 * copies children before properties, so the copy ends up holding its own cloned operands rather
 * than the source's.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Division token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IDivTokenFactory))]
    class DivTokenFactory : TokenFactory, IDivTokenFactory
    {
        public DivTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IDivToken;
        }

        public IDivToken New()
        {
            return new DivToken(ExpressionManager);
        }

        /// <summary>
        /// The dividend and divisor are passed to the DivToken constructor as IMathToken without
        /// any cast, unlike PowerTokenFactory, which casts its operands to MathToken.
        /// </summary>
        public IDivToken New(IMathToken dividend, IMathToken divisor)
        {
            return new DivToken(ExpressionManager, dividend, divisor);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new DivToken(ExpressionManager);
            // CloneChildren receives the source as ContainerToken and the empty copy, and its
            // result is then passed to CopyProperties.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
