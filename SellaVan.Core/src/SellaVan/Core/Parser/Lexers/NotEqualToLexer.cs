/*
 * Turns a core token whose Token has IsNotEqualToToken set into the NE code for the parser,
 * storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class NotEqualToLexer : HelpLexer
    {
        public NotEqualToLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsNotEqualToToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.NE;
        }
    }
}
