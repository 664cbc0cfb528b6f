/*
 * Returns the character code of ',' for a core token whose Token has IsCommaToken set, so the
 * parser sees a literal comma.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class CommaLexer : HelpLexer
    {
        public CommaLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsCommaToken;
        }

        public override int yylex(CoreToken token)
        {
            return ',';
        }
    }
}
