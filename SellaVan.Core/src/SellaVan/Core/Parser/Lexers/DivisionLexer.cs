/*
 * Returns the character code of '/' for a division token; such character codes stay below 126,
 * where the named Tokens values begin.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class DivisionLexer : HelpLexer
    {
        public DivisionLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsDivisionToken;
        }

        public override int yylex(CoreToken token)
        {
            return '/';
        }
    }
}
