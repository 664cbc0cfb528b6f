/*
 * Two-slot container built with two TextTokens made without text. Child 0 is exposed as Matrix and
 * child 1 as Index, both read-only.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class IndexToken : StaticContainerToken, IIndexToken
    {
        public IndexToken(IExpressionManager manager)
            : base(manager)
        {
            Tokens.Add(new TextToken(manager));
            Tokens.Add(new TextToken(manager));
        }


        public IMathToken Matrix
        {
            get { return Tokens[0]; }
        }

        public IMathToken Index
        {
            get { return Tokens[1]; }
        }
    }
}
