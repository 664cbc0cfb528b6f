/*
 * Turns a core token whose Token has IsXorToken set into the XOR code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class XorLexer : HelpLexer
    {
        public XorLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsXorToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.XOR;
        }
    }
}
