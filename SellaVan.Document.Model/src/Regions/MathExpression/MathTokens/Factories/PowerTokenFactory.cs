/*
 * Builds power tokens, either empty or from a mantissa and an exponent, and deep-copies existing
 * ones. Each PowerToken gets the ExpressionManager kept by the TokenFactory base. Clone fills an
 * empty copy with cloned children before copying properties, so the copy does not share operands
 * with the source.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Power token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IPowerTokenFactory))]
    class PowerTokenFactory : TokenFactory, IPowerTokenFactory
    {
        public PowerTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IPowerToken;
        }

        public IPowerToken New()
        {
            return new PowerToken(ExpressionManager);
        }

        public IPowerToken New(IMathToken mantisa, IMathToken exponent)
        {
            // Both operands are cast to MathToken before construction. An IMathToken
            // implementation that is not a MathToken throws InvalidCastException here, while null
            // passes the cast unchanged.
            return new PowerToken(ExpressionManager, (MathToken)mantisa, (MathToken)exponent);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new PowerToken(ExpressionManager);
            // The empty copy is filled with children by CloneChildren from the source, read as
            // ContainerToken. That filled copy is then the target of CopyProperties.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
