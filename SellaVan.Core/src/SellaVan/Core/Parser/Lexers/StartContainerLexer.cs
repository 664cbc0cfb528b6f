/*
 * Returns the character code of '(' for a core token whose Token has IsStartContainerToken set, so
 * the parser sees an opening parenthesis.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class StartContainerLexer : HelpLexer
    {
        public StartContainerLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsStartContainerToken;
        }

        public override int yylex(CoreToken token)
        {
            return '(';
        }
    }
}
