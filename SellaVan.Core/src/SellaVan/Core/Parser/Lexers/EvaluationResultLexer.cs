/*
 * Drops a result token and the rest of its formula: it sets Lexer.NeedToSkip and asks Lexer.yylex
 * for the next code, which skips tokens until a formula separator yields '\n' or input ends.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class EvaluationResultLexer : HelpLexer
    {
        public EvaluationResultLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsResultToken;
        }

        public override int yylex(CoreToken token)
        {
            this.Lexer.NeedToSkip = true;
            return this.Lexer.yylex();
        }
    }
}
