/*
 * Returns '}' for an end-of-statement-block token; EndProgrammingLineLexer returns the same code,
 * so the parser cannot tell these two closers apart.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class EndStatementBlockLexer : HelpLexer
    {
        public EndStatementBlockLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsEndStatementBlockToken;
        }

        public override int yylex(CoreToken token)
        {
            return '}';
        }
    }
}
