namespace SellaVan.UserCommands.Infrastructure {
	using System;
	using SellaVan.Common.Commands;
	using SellaVan.Common.Commands.Factories;
	using SellaVan.Common.Document;
	using SellaVan.Common.Menu;
	using SellaVan.Common.Regions.Block;
	using SellaVan.Common.Surface;
	using SellaVan.Common.Utils;

	internal abstract class Command : IStatefulCommand {
		private CommandStatus commandStatus = CommandStatus.Enabled;

		/// <summary>
		/// Occurs when the <see cref="CanExecute"/> method
		/// result may have changed.
		/// </summary>
		public event EventHandler CanExecuteChanged;

		/// <summary>
		/// Executes the underlying command.
		/// </summary>
		/// <param name="parameter">The command parameter
		/// to pass. This parameter is ignored for most
		/// commands.</param>
		protected abstract void Execute(object parameter);

		public CommandStatus CommandStatus {
			get {
				return this.commandStatus;
			}
			set {
				if (this.commandStatus != value) {
					this.commandStatus = value;

					this.RaiseCanExecuteChanged();
				}
			}
		}

		protected void RaiseCanExecuteChanged() {
			if (this.CanExecuteChanged != null) {
				this.CanExecuteChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Defines whether or not the command can currently
		/// be executed.
		/// </summary>
		/// <returns>True if the command can be executed, false otherwise.</returns>
		bool IStatefulCommand.CanExecute() {
			return this.commandStatus == CommandStatus.Enabled;
		}

		void IStatefulCommand.Execute(object parameter) {
			if (this.commandStatus == CommandStatus.Enabled) {
				this.Execute(parameter);
			}
		}
	}
}
