namespace SellaVan.UserCommands.Commands.Calculate {
	using SellaVan.Common.Commands.Factories;
	using SellaVan.Common.Commands.Interfaces.Calculate;
	using SellaVan.Common.Factories;

	/// <summary>
	/// Defines a factory class for generating various calculation commands.
	/// </summary>
	[Factory(typeof(ICalculateCommandFactory))]
	public class CalculateCommandFactory : ICalculateCommandFactory {
		/// <summary>
		/// Gets a command for updating the current automatic calculation state.
		/// </summary>
		/// <value>A <see cref="UpdateAutomaticCalculationCommand"/></value>
		public IUpdateAutomaticCalculationCommand UpdateAutomaticCalculation {
			get {
				return new UpdateAutomaticCalculationCommand();
			}
		}

		/// <summary>
		/// Gets a command for calculating the active sheet.
		/// </summary>
		/// <value>A <see cref="ForceCalculateCommand"/></value>
		public IForceCalculateCommand ForceCalculate {
			get {
				return new ForceCalculateCommand();
			}
		}

		/// <summary>
		/// Gets a command for calculating the current active document.
		/// </summary>
		/// <value>A <see cref="CalculateCommand"/></value>
		public ICalculateCommand Calculate {
			get {
				return new CalculateCommand();
			}
		}

		/// <summary>
		/// Gets a command for aborting calculation.
		/// </summary>
		/// <value>A <see cref="CalculationAbortCommand"/></value>
		public ICalculationAbortCommand CalculationAbort {
			get {
				return new CalculationAbortCommand();
			}
		}
	}
}
