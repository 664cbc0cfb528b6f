/*
 * Wraps double values in tokens and copies them. New takes the number directly. Clone reads the
 * number from the source and builds a DoubleToken from it, with the ExpressionManager kept by the
 * TokenFactory base, before CopyProperties runs.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using System;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Double value token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IDoubleTokenFactory))]
    class DoubleTokenFactory : TokenFactory, IDoubleTokenFactory
    {
        public DoubleTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IDoubleToken;
        }

        public IDoubleToken New(double value)
        {
            return new DoubleToken(ExpressionManager, value);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The source must pass IsSupported first. For any other token, the as-cast yields null
            // and reading Value throws a NullReferenceException. For example, cloning a token
            // holding 2.5 builds a new DoubleToken with 2.5.
            var result = new DoubleToken(ExpressionManager, (token as IDoubleToken).Value);
            return CopyProperties(token, result);
        }
    }
}
