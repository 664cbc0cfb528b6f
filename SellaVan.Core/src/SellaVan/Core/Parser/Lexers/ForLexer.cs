/*
 * Turns a core token whose Token has IsForToken set into the FOR code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class ForLexer : HelpLexer
    {
        public ForLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsForToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.FOR;
        }
    }
}
