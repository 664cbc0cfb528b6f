/*
 * Turns a core token whose Token has IsAssignmentToken set into the ASSIGNMENT code for the
 * parser, storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class AssignmentLexer : HelpLexer
    {
        public AssignmentLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsAssignmentToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.ASSIGNMENT;
        }
    }
}
