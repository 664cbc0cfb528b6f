/*
 * Turns a core token whose Token has IsColumnToken set into the COLUMN code for the parser,
 * storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class ColumnLexer : HelpLexer
    {
        public ColumnLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsColumnToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.COLUMN;
        }
    }
}
