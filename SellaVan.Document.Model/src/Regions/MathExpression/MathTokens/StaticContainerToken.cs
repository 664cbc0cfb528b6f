/*
 * Abstract ContainerToken base; each subclass shown fills its children in its constructor and
 * reads them by index.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
    internal abstract class StaticContainerToken : ContainerToken, IStaticContainerToken
    {
        protected StaticContainerToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
