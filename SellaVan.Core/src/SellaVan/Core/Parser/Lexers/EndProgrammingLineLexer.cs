/*
 * Returns '}' for an end-of-programming-line token; EndStatementBlockLexer returns the same code,
 * so the parser cannot tell these two closers apart.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class EndProgrammingLineLexer : HelpLexer
    {
        public EndProgrammingLineLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsEndProgrammingLineToken;
        }

        public override int yylex(CoreToken token)
        {
            return '}';
        }
    }
}
