/*
 * Returns the character code of ')' for a core token whose Token has IsEndContainerToken set, so
 * the parser sees a closing parenthesis.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class EndContainerLexer : HelpLexer
    {
        public EndContainerLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsEndContainerToken;
        }

        public override int yylex(CoreToken token)
        {
            return ')';
        }
    }
}
