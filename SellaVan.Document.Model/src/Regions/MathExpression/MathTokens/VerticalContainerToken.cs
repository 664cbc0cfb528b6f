/*
 * Abstract dynamic container marked with IVerticalContainerToken; it adds no members, so child
 * handling comes entirely from DynamicContainerToken.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
	internal abstract class VerticalContainerToken : DynamicContainerToken, IVerticalContainerToken
	{
		protected VerticalContainerToken(IExpressionManager manager) :
			base(manager)
		{

		}
	}
}
