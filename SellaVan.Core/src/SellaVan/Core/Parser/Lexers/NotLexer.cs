/*
 * Turns a core token whose Token has IsNotToken set into the NOT code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class NotLexer : HelpLexer
    {
        public NotLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsNotToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.NOT;
        }
    }
}
