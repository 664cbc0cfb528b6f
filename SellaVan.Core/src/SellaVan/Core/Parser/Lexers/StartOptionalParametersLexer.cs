/*
 * Turns a core token whose Token has IsStartOptionalParametersToken set into the StartOP code for
 * the parser, storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class StartOptionalParametersLexer : HelpLexer
    {
        public StartOptionalParametersLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsStartOptionalParametersToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.StartOP;
        }
    }
}
