/*
 * Produces module tokens, which contain children, and deep-copies them. New gives an empty
 * ModuleToken bound to the ExpressionManager stored by the TokenFactory base. Clone builds another
 * empty one, copies the source's children into it, and then copies the source's properties.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Module token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IModuleTokenFactory))]
    class ModuleTokenFactory : TokenFactory, IModuleTokenFactory
    {
        public ModuleTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IModuleToken;
        }

        public IModuleToken New()
        {
            return new ModuleToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new ModuleToken(ExpressionManager);
            // CloneChildren takes the source as ContainerToken, the empty copy and the
            // ExpressionManager. Its return value is what CopyProperties receives as the target,
            // and CopyProperties' result is returned.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
