/*
 * Turns a core token whose Token has IsElseIfToken set into the ELSEIF code for the parser,
 * storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class ElseIfLexer : HelpLexer
    {
        public ElseIfLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsElseIfToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.ELSEIF;
        }
    }
}
