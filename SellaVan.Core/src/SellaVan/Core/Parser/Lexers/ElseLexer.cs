/*
 * Turns a core token whose Token has IsElseToken set into the ELSE code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class ElseLexer : HelpLexer
    {
        public ElseLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsElseToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.ELSE;
        }
    }
}
