/*
 * Turns a core token whose Token has IsNextToken set into the NEXT code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class NextLexer : HelpLexer
    {
        public NextLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsNextToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.NEXT;
        }
    }
}
