/*
 * Turns a core token whose Token has IsProductionToken set into the PRODUCTION code for the
 * parser, storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class ProductionLexer : HelpLexer
    {
        public ProductionLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsProductionToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.PRODUCTION;
        }
    }
}
