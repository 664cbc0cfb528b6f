/*
 * Turns a core token whose Token has IsGreaterThanOrEqualToToken set into the GE code for the
 * parser, storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class GreaterThanOrEqualToLexer : HelpLexer
    {
        public GreaterThanOrEqualToLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsGreaterThanOrEqualToToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.GE;
        }
    }
}
