/*
 * Returns the character code of ']' for a core token whose Token has IsEndIndexToken set, so the
 * parser sees a closing bracket.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class EndIndexLexer : HelpLexer
    {
        public EndIndexLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsEndIndexToken;
        }

        public override int yylex(CoreToken token)
        {
            return ']';
        }
    }
}
