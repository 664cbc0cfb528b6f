/*
 * Turns a core token whose Token has IsSummationToken set into the SUMMATION code for the parser,
 * storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class SummationLexer : HelpLexer
    {
        public SummationLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsSummationToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.SUMMATION;
        }
    }
}
