/*
 * Two-slot container token: Mantisa is slot 0 and Exponent is slot 1, and both can be read and
 * replaced through Replace. The short constructor fills both slots with new TextTokens, and the
 * long one takes the caller's tokens.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class PowerToken : StaticContainerToken, IPowerToken
    {
        #region Constructor
        public PowerToken(IExpressionManager manager)
            : this(manager, new TextToken(manager), new TextToken(manager))
        {
        }

        public PowerToken(IExpressionManager manager, MathToken mantisa, MathToken exponent)
            : base(manager)
        {
            // Adding mantisa before exponent is what makes the index-based properties below line
            // up.
            Tokens.Add(mantisa);
            Tokens.Add(exponent);
        }

        #endregion

        #region IPowerToken Members

        public IMathToken Mantisa
        {
            get { return Tokens[0]; }
            set { this.Replace(0, value); }
        }

        public IMathToken Exponent
        {
            get { return Tokens[1]; }
            set { this.Replace(1, value); }
        }

        #endregion
    }
}
