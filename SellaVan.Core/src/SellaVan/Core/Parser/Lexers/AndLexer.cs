/*
 * Turns a core token whose Token has IsAndToken set into the parser's AND code; HelpLexerBuilder
 * finds this class through its attribute.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class AndLexer : HelpLexer
    {
        public AndLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsAndToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.AND;
        }
    }
}
