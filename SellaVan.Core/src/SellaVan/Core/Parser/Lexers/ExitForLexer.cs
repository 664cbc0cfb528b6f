/*
 * Turns a core token whose Token has IsExitForToken set into the EXITFOR code for the parser,
 * storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class ExitForLexer : HelpLexer
    {
        public ExitForLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsExitForToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.EXITFOR;
        }
    }
}
