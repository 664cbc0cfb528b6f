/*
 * Four-slot container whose children are created in the constructor and read by fixed position:
 * Counter 0, Start 1, End 2, Body 3.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class ProductToken : StaticContainerToken, IProductToken
    {
        public ProductToken(IExpressionManager manager)
            : base(manager)
        {
            // Each slot starts as a TextToken made without text, and the order of these adds fixes
            // which property reads it.
            Tokens.Add(new TextToken(Manager));
            Tokens.Add(new TextToken(Manager));
            Tokens.Add(new TextToken(Manager));
            Tokens.Add(new TextToken(Manager));
        }


        public IMathToken Counter
        {
            get { return Tokens[0]; }
        }

        public IMathToken Start
        {
            get { return Tokens[1]; }
        }

        public IMathToken End
        {
            get { return Tokens[2]; }
        }

        public IMathToken Body
        {
            get { return Tokens[3]; }
        }
    }
}
