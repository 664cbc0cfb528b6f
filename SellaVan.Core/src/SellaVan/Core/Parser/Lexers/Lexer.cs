/*
 * Feeds the parser integer token codes from a sequence of core tokens given to SetSource, which
 * must run before yylex. Each call advances the enumerator, records the token's location in yylloc
 * and hands the token to the first help lexer that accepts it; help lexers may fill yylval or set
 * NeedToSkip to drop tokens up to the next formula separator.
 */
namespace SellaVan.Core.Parser.Lexers
{
    using SellaVan.Core.Common;
    using QUT.Gppg;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Lexer : AbstractScanner<SellaVan.Core.Parser.ValueType, TLocation>
    {
        public bool NeedToSkip { get; set; }
        public override TLocation yylloc { get; set; }
        private IEnumerable<CoreToken> source;
        private IEnumerator<CoreToken> enumerator;

        private List<HelpLexer> helpLexers = new List<HelpLexer>();

        public Lexer()
            : base()
        {
            helpLexers.AddRange(HelpLexerBuilder.Build(this));
            NeedToSkip = false;
        }

        public void SetSource(IEnumerable<CoreToken> source)
        {
            this.source = source;
            this.enumerator = source.GetEnumerator();
        }

        public override int yylex()
        {
            if (!this.enumerator.MoveNext())
            {
                NeedToSkip = false;
                this.yylloc = new TLocation();
                return (int)Tokens.EOF;
            }

            var token = enumerator.Current;

            this.yylloc = new TLocation(token.Location.TokenId, token.Location.LineId);

            // A formula separator yields '\n' and clears NeedToSkip; it is checked before the skip
            // test, so skipping stops here.
            if (token.Token.IsFormulaSeparatorToken)
            {
                NeedToSkip = false;
                return '\n';
            }

            if (this.NeedToSkip)
            {
                return this.yylex();
            }

            // First match wins in HelpLexerBuilder order; a token no help lexer accepts yields 0.
            var item = helpLexers.FirstOrDefault(l => l.IsSupportToken(token));

            if (item == null)
            {
                return 0;
            }

            return item.yylex(token);
        }

        public override void yyerror(string format, params object[] args)
        {
            base.yyerror(format, args);
        }
    }
}
