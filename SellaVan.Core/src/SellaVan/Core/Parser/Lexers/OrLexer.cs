/*
 * Turns a core token whose Token has IsOrToken set into the OR code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class OrLexer : HelpLexer
    {
        public OrLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsOrToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.OR;
        }
    }
}
