/*
 * Returns the character code of '[' for a core token whose Token has IsStartIndexToken set, so the
 * parser sees an opening bracket.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class StartIndexLexer : HelpLexer
    {
        public StartIndexLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsStartIndexToken;
        }

        public override int yylex(CoreToken token)
        {
            return '[';
        }
    }
}
