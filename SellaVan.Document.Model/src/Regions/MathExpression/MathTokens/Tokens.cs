/*
 * Token list that accepts any IMathToken, tied to the parent container given at construction.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
    internal class Tokens : TokenList<IMathToken>
    {
        public Tokens(ContainerToken parent)
            : base(parent)
        {
        }
    }
}
