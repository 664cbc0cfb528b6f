/*
 * Shows the properties view for a math expression through the context-menu action factory; as a
 * plain command it uses the active canvas region and does nothing when that region is not a math
 * expression.
 */
namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Actions.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Menu.Validators;
	using SellaVan.Common.Regions.MathExpression;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class ShowMathExpressionPropertiesViewCommand : RegionLockedCommand, IShowMathExpressionPropertiesViewCommand {

		public ShowMathExpressionPropertiesViewCommand() {
			if (FactoryLibrary.Factory<ICommandValidatorsFactory>() != null) {
				// Adds an active-math-expression validator after the base's document and lock
				// validators, when a validator factory exists.
				TriggerContainer.AddValidator(this, FactoryLibrary.Factory<ICommandValidatorsFactory>().ActiveMathExpression());
			}
		}

		public void Execute(IMathExpressionRegion mathExpression) {
			FactoryLibrary.Factory<IContextMenuActionFactory>().ShowMathExpressionProperties(mathExpression).Do();
		}

		protected override void Execute(object parameter) {
			var mathExpression = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion as IMathExpressionRegion;
			if (mathExpression != null) {
				this.Execute(mathExpression);
			}
		}
	}
}
