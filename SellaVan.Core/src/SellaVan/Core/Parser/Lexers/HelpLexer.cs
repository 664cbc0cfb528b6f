/*
 * Base for the per-token lexers: Lexer.yylex calls yylex on the first one whose IsSupportToken
 * accepts the current token.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    public abstract class HelpLexer
    {
        protected Lexer Lexer { get; private set; }

        public HelpLexer(Lexer lexer)
        {
            this.Lexer = lexer;
        }

        public abstract bool IsSupportToken(CoreToken token);
        public abstract int yylex(CoreToken token);
    }
}
