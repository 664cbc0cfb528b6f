/*
 * Turns a core token whose Token has IsEndIfToken set into the ENDIF code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class EndIfLexer : HelpLexer
    {
        public EndIfLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsEndIfToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.ENDIF;
        }
    }
}
