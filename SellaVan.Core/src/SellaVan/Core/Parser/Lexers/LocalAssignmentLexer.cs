/*
 * Turns a core token whose Token has IsLocalAssignmentToken set into the LocalAssignment code for
 * the parser, storing nothing in yylval.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;

    [HelpLexer]
    public class LocalAssignmentLexer : HelpLexer
    {
        public LocalAssignmentLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsLocalAssignmentToken;
        }

        public override int yylex(CoreToken token)
        {
            return (int)Tokens.LocalAssignment;
        }
    }
}
