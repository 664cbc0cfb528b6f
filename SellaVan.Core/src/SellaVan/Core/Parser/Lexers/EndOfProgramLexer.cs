/*
 * Turns an end-of-program token into EndOfProgram, a code distinct from EOF, which Lexer.yylex
 * returns only once the token sequence runs out.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class EndOfProgramLexer : HelpLexer
    {
        public EndOfProgramLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsEndOfProgramToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.EndOfProgram;
        }
    }
}
