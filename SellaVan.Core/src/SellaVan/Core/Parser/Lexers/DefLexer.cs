/*
 * Turns a core token whose Token has IsDefToken set into the DEF code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class DefLexer : HelpLexer
    {
        public DefLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsDefToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.DEF;
        }
    }
}
