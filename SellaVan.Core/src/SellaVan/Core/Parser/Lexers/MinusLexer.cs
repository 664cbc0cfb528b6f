/*
 * Returns the character code of '-' for a core token whose Token has IsMinusToken set, so the
 * parser sees a literal minus sign.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class MinusLexer : HelpLexer
    {
        public MinusLexer(Lexer lexer)
            :base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsMinusToken;
        }

        public override int yylex(CoreToken token)
        {
            return '-';
        }
    }
}
