/*
 * Turns a core token whose Token has IsLessThanOrEqualToToken set into the LE code for the parser,
 * storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class LessThanOrEqualToLexer : HelpLexer
    {
        public LessThanOrEqualToLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsLessThanOrEqualToToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.LE;
        }
    }
}
