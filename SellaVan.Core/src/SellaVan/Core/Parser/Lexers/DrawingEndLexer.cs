/*
 * Turns a core token whose Token has IsDrawingEndToken set into the DrawingEnd code for the
 * parser, storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class DrawingEndLexer : HelpLexer
    {
        public DrawingEndLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsDrawingEndToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.DrawingEnd;
        }
    }
}
