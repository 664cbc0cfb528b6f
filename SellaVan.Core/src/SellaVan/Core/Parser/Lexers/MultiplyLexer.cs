/*
 * Returns the character code of '*' for a core token whose Token has IsMultiplyToken set, so the
 * parser sees a literal asterisk.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class MultiplyLexer : HelpLexer
    {
        public MultiplyLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsMultiplyToken;
        }

        public override int yylex(CoreToken token)
        {
            return '*';
        }
    }
}
