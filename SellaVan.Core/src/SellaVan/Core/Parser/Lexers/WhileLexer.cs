/*
 * Turns a core token whose Token has IsWhileToken set into the WHILE code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class WhileLexer : HelpLexer
    {
        public WhileLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsWhileToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.WHILE;
        }
    }
}
