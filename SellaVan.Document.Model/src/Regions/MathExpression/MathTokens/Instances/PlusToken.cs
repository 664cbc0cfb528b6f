/*
 * Stateless leaf token that adds nothing to MathToken except implementing IPlusToken.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
	internal sealed class PlusToken : MathToken, IPlusToken
	{
		public PlusToken(IExpressionManager manager)
			: base(manager)
		{

		}
	}
}
