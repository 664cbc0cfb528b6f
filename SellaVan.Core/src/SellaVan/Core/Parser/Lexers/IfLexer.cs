/*
 * Turns a core token whose Token has IsIfToken set into the IF code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class IfLexer : HelpLexer
    {
        public IfLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsIfToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.IF;
        }
    }
}
