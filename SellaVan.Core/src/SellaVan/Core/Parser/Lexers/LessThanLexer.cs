/*
 * Turns a core token whose Token has IsLessThanToken set into the LT code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class LessThanLexer : HelpLexer
    {
        public LessThanLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsLessThanToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.LT;
        }
    }
}
