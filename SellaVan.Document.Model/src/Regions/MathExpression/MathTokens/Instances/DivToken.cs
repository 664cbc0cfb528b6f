/*
 * Two-slot container whose child 0 is the dividend and child 1 the divisor. The parameterless
 * constructor fills both with TextTokens made without text.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class DivToken : StaticContainerToken, IDivToken
    {
        public DivToken(IExpressionManager manager)
            : this(manager, new TextToken(manager), new TextToken(manager))
        {
        }

        public DivToken(IExpressionManager manager, IMathToken dividend, IMathToken divisor)
            : base(manager)
        {
            this.Tokens.Add(dividend);
            this.Tokens.Add(divisor);
        }


        public IMathToken Dividend
        {
            get { return Tokens[0]; }
            // Setters go through Replace at the fixed slot index rather than Add, so the new value
            // takes that slot's position.
            set { Replace(0, value); }
        }

        public IMathToken Divisor
        {
            get { return Tokens[1]; }
            set { Replace(1, value); }
        }
    }
}
