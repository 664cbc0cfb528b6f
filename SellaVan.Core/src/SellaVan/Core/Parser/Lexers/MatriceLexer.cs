/*
 * For a matrix token, casts the Token to MatriceToken, builds a Parser.Matrice from its Item1 and
 * Item2, stores it in yylval.matrice and returns MATRICE for the parser.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;
    using static SellaVan.Core.Common.core_type;

    [HelpLexer]
    public class MatriceLexer : HelpLexer
    {
        public MatriceLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsMatriceToken;
        }

        public override int yylex(CoreToken token)
        {
            var target = (MatriceToken)token.Token;
            this.Lexer.yylval.matrice = new Parser.Matrice(target.Item1, target.Item2);
            return (int)Tokens.MATRICE;
        }
    }
}
