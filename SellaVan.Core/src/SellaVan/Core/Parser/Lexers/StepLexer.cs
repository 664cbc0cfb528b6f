/*
 * Turns a core token whose Token has IsStepToken set into the STEP code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class StepLexer : HelpLexer
    {
        public StepLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsStepToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.STEP;
        }
    }
}
