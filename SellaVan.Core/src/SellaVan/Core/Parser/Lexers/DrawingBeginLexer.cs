/*
 * Turns a core token whose Token has IsDrawingBeginToken set into the DrawingBegin code for the
 * parser, storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class DrawingBeginLexer : HelpLexer
    {
        public DrawingBeginLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsDrawingBeginToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.DrawingBegin;
        }
    }
}
