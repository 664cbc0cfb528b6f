/*
 * Turns a core token whose Token has IsVarToken set into the VAR code for the parser, storing
 * nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class VarLexer : HelpLexer
    {
        public VarLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsVarToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.VAR;
        }
    }
}
