/*
 * Single-slot container token whose one child is exposed as Content; the manager-only constructor
 * fills the slot with a new TextToken, and the other constructor takes the caller's token.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class OptionalParametersToken : StaticContainerToken, IOptionalParametersToken
    {
        #region Constructor
        public OptionalParametersToken(IExpressionManager manager)
            : this(manager, new TextToken(manager))
        {
        }

        public OptionalParametersToken(IExpressionManager manager, MathToken content)
            : base(manager)
        {
            Tokens.Add(content);
        }

        #endregion

        #region IOptionalParametersToken members

        public IMathToken Content
        {
            // The getter and the setter both work on slot 0, the only slot this class fills.
            get { return Tokens[0]; }
            set { this.Replace(0, value); }
        }

        #endregion
    }
}
