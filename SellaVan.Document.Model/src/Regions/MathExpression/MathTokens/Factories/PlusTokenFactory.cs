/*
 * Two factories, registered under IPlusTokenFactory and IUnknownOperationTokenFactory, for plus
 * tokens and for operation tokens of unknown kind. Each recognises its token type, creates new
 * tokens on the shared expression manager, and clones by building a fresh token and running
 * CopyProperties with the source. Neither clones children.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IPlusTokenFactory))]
    internal class PlusTokenFactory : TokenFactory, IPlusTokenFactory
    {
        public PlusTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IPlusToken;
        }

        public IPlusToken New()
        {
            return new PlusToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The clone gets its own Id from the constructor; anything else taken from the source
            // comes through CopyProperties.
            return CopyProperties(token, new PlusToken(ExpressionManager));
        }
    }

    [TokenFactory(typeof(IUnknownOperationTokenFactory))]
    internal class UnknownOperationTokenFactory : TokenFactory, IUnknownOperationTokenFactory
    {
        public UnknownOperationTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IUnknownOperationToken;
        }

        public IUnknownOperationToken New()
        {
            return new UnknownOperationToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The same clone pattern as the plus factory: a fresh token, then CopyProperties with
            // the source.
            return CopyProperties(token, new UnknownOperationToken(ExpressionManager));
        }
    }
}
