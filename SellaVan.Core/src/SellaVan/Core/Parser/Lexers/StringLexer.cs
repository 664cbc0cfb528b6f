/*
 * For a string token, casts the Token to StringToken, copies its Item into yylval.sVal and returns
 * STRING, so the text reaches the parser as the token's value.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;
    using static SellaVan.Core.Common.core_type;

    [HelpLexer]
    public class StringLexer : HelpLexer
    {
        public StringLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsStringToken;
        }
        public override int yylex(CoreToken token)
        {
            var target = (StringToken)token.Token;
            this.Lexer.yylval.sVal = target.Item;
            return (int)Tokens.STRING;
        }
    }
}
