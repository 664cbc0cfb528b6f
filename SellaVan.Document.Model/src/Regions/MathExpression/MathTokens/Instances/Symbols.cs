/*
 * Token list restricted to SymbolToken items and bound to the parent container passed in.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class Symbols : TokenList<SymbolToken>
    {
        public Symbols(ContainerToken parent)
            : base(parent)
        {
        }
    }
}
