/*
 * Turns a core token whose Token has IsThenToken set into the THEN code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class ThenLexer : HelpLexer
    {
        public ThenLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsThenToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.THEN;
        }
    }
}
