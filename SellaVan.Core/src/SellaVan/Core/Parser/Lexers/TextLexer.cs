/*
 * Classifies a text token as a number or an identifier and stores its value in yylval: text
 * starting with a digit or '-' must parse as an invariant-culture double, and any other text
 * becomes an IDENTIFIER.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;
    using static SellaVan.Core.Common.core_type;

    using System.Globalization;

    [HelpLexer]
    public class TextLexer : HelpLexer
    {
        public TextLexer(Lexer lexer)
            : base(lexer)
        {
        }

        public override bool IsSupportToken(CoreToken token)
        {
            return token.Token.IsTextToken;
        }
        public override int yylex(CoreToken token)
        {
            var target = ((TextToken)token.Token).Item;

            if (target.Length == 0)
            {
                return 0;
            }

            // A leading dot gets a zero in front, so ".5" becomes "0.5" and parses as 0.5.
            if (target[0] == '.')
            {
                target = target.Insert(0, "0");
            }

            if (char.IsDigit(target[0]) || target[0] == '-')
            {
                double number;

                if (double.TryParse(target, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat, out number))
                {
                    this.Lexer.yylval.dVal = number;
                    return (int)Tokens.NUMBER;
                }
            }
            else
            {
                this.Lexer.yylval.sVal = target;
                return (int)Tokens.IDENTIFIER;
            }

            // Text that starts like a number but fails to parse, such as "12ab" or "-x", ends here
            // with 0 rather than IDENTIFIER.
            return 0;
        }
    }
}
