/*
 * Returns '{' for a start-of-statement-block token; StartProgrammingLineLexer returns the same
 * code, so the parser cannot tell these openers apart.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class StartStatementBlockLexer : HelpLexer
    {
        public StartStatementBlockLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsStartStatementBlockToken;
        }

        public override int yylex(CoreToken token)
        {
            return '{';
        }
    }
}
