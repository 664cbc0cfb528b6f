/*
 * Container token with a single TextToken child made in the constructor and read back as Radicand
 * at slot 0; unlike NthRootToken, it has no degree slot.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
	internal sealed class SquareRootToken : StaticContainerToken, ISquareRootToken
    {
        #region Constructor

        public SquareRootToken(IExpressionManager manager)
			: base(manager)
		{
            Tokens.Add(new TextToken(Manager));
		}

        #endregion

		#region ISquareRootToken Members

		public IMathToken Radicand
        {
            get { return Tokens[0]; }
		}

		#endregion
	}
}
