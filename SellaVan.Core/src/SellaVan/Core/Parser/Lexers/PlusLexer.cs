/*
 * Returns the character code of '+' for a core token whose Token has IsPlusToken set, so the
 * parser sees a literal plus sign.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class PlusLexer : HelpLexer
    {
        public PlusLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsPlusToken;
        }

        public override int yylex(CoreToken token)
        {
            return '+';
        }
    }
}
