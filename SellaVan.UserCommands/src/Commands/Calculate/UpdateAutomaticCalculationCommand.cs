/*
 * Sets automatic calculation on or off by running the tools-menu action built for the requested
 * state.
 */
namespace SellaVan.UserCommands.Commands.Calculate {
	using SellaVan.Common.Commands.Interfaces.Calculate;
	using SellaVan.Common.Factories;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class UpdateAutomaticCalculationCommand : Command, IUpdateAutomaticCalculationCommand {
		public void Execute(bool automaticCalculation) {
			FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IToolsMenuActionFactory>().GetUpdateAutomaticCalculation(automaticCalculation).Do();
		}

		protected override void Execute(object parameter) {
			// As a plain command it toggles: the requested state is the opposite of the
			// environment's current setting, so true becomes false.
			this.Execute(!Program.Instance.Environment.AutomaticCalculation);
		}
	}
}
