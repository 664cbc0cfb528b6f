/*
 * Opens the number format dialog for the math expression region given at construction, building
 * its view model from that region each time Do runs; nothing is changed here directly.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	internal class ShowFormatNumberViewAction : IShowFormatNumberAction
	{
		private readonly IMathExpressionRegion mathExpression;

		public ShowFormatNumberViewAction(IMathExpressionRegion mathExpression)
		{
			this.mathExpression = mathExpression;
		}

		public void Do()
		{
			var mdl = FactoryLibrary.Factory<IViewModelFactory>().GetFormatNumber(mathExpression);
			Program.Instance.UI.Dialogs.ShowFormatNumberView(mdl);
		}
	}
}
