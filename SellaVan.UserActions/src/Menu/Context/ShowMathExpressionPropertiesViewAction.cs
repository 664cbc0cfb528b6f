using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;
using SellaVan.Common.ViewModel.MathExpression;

namespace SellaVan.UserActions.Actions.Menu.Context
{
    /// <summary>
    /// Shows math expression properties view.
    /// </summary>
    class ShowMathExpressionPropertiesViewAction : IAction
    {
        /// <summary>
        /// Gets math expression to process.
        /// </summary>
        private readonly IMathExpressionRegion mathExpression;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowMathExpressionPropertiesViewAction"/> class.
        /// </summary>
        /// <param name="mathExpression">The math expression.</param>
        public ShowMathExpressionPropertiesViewAction(IMathExpressionRegion mathExpression)
        {
            this.mathExpression = mathExpression;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            IMathExpressionPropertiesViewModel mathExpressionPropertiesViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetMathExpressionProperties(this.mathExpression);
            Program.Instance.UI.Dialogs.ShowMathExpressionPropertiesView(mathExpressionPropertiesViewModel);
        }
    }
}
