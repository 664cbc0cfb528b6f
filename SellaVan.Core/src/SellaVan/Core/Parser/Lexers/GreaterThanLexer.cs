/*
 * Turns a core token whose Token has IsGreaterThanToken set into the GT code for the parser,
 * storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class GreaterThanLexer : HelpLexer
    {
        public GreaterThanLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsGreaterThanToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.GT;
        }
    }
}
