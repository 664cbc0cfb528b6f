/*
 * Turns a core token whose Token has IsToToken set into the TO code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class ToLexer : HelpLexer
    {
        public ToLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsToToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.TO;
        }
    }
}
