/*
 * Turns a core token whose Token has IsEndOptionalParametersToken set into the EndOP code for the
 * parser, storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class EndOptionalParametersLexer : HelpLexer
    {
        public EndOptionalParametersLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsEndOptionalParametersToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.EndOP;
        }
    }
}
