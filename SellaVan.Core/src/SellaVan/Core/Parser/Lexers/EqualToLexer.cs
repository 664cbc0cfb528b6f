/*
 * Turns a core token whose Token has IsEqualToToken set into the EQ code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class EqualToLexer : HelpLexer
    {
        public EqualToLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsEqualToToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.EQ;
        }
    }
}
