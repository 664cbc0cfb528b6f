/*
 * Returns '{' for a start-of-programming-line token; StartStatementBlockLexer returns the same
 * code, so the parser cannot tell these openers apart.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class StartProgrammingLineLexer : HelpLexer
    {
        public StartProgrammingLineLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsStartProgrammingLineToken;
        }

        public override int yylex(CoreToken token)
        {
            return '{';
        }
    }
}
