/*
 * Wraps the given text in a single TextToken child. String reads child 0 with an as-cast, so it
 * returns null if that slot holds another token type.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class StringToken : StaticContainerToken, IStringToken
    {
        public StringToken(IExpressionManager manager, string text)
            : base(manager)
        {
            Tokens.Add(new TextToken(Manager, text));
        }


        public ITextToken String
        {
            get { return Tokens[0] as ITextToken; }
        }
    }
}
