namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Commands.Factories;
	using SellaVan.Common.Commands.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Factories;

	/// <summary>
	/// Defines a factory class for generating context menu commands.
	/// </summary>
	[Factory(typeof(IContextMenuCommandFactory))]
	internal class ContextMenuCommandFactory : IContextMenuCommandFactory {
		#region IContextMenuCommandFactory Members

		/// <summary>
		/// Returns a <see cref="UpdateDrawingPropertiesCommand"/>.
		/// </summary>
		/// <returns>A <see cref="UpdateDrawingPropertiesCommand"/></returns>
		public IUpdateDrawingPropertiesCommand UpdateDrawingProperties() {
			return new UpdateDrawingPropertiesCommand();
		}

		/// <summary>
		/// Returns a <see cref="UpdateCheckBoxPropertiesCommand"/>.
		/// </summary>
		/// <returns>A <see cref="UpdateCheckBoxPropertiesCommand"/></returns>
		public IUpdateCheckBoxPropertiesCommand UpdateCheckBoxProperties() {
			return new UpdateCheckBoxPropertiesCommand();
		}

		/// <summary>
		/// Returns a <see cref="UpdateListBoxPropertiesCommand"/>.
		/// </summary>
		/// <returns>A <see cref="UpdateListBoxPropertiesCommand"/></returns>
		public IUpdateListBoxPropertiesCommand UpdateListBoxProperties() {
			return new UpdateListBoxPropertiesCommand();
		}

		/// <summary>
		/// Returns a <see cref="UpdateRadioButtonGroupPropertiesCommand"/>.
		/// </summary>
		/// <returns>A <see cref="UpdateRadioButtonGroupPropertiesCommand"/></returns>
		public IUpdateRadioButtonGroupPropertiesCommand UpdateRadioButtonGroupProperties() {
			return new UpdateRadioButtonGroupPropertiesCommand();
		}

		/// <summary>
		/// Returns a <see cref="UpdateTextBoxPropertiesCommand"/>.
		/// </summary>
		/// <returns>A <see cref="UpdateTextBoxPropertiesCommand"/></returns>
		public IUpdateTextBoxPropertiesCommand UpdateTextBoxProperties() {
			return new UpdateTextBoxPropertiesCommand();
		}

		public IShowBlockLockViewCommand ShowBlockLockView() {
			return new ShowBlockLockViewCommand();
		}

		public IShowBlockUnlockViewCommand ShowBlockUnlockView() {
			return new ShowBlockUnlockViewCommand();
		}

		public IShowBlockPropertiesViewCommand ShowBlockPropertiesView() {
			return new ShowBlockPropertiesViewCommand();
		}

		/// <summary>
		/// Returns a <see cref="InsertLinesDialogCommand"/>.
		/// </summary>
		/// <returns>A <see cref="InsertLinesDialogCommand"/></returns>
		public IInsertLinesDialogCommand InsertLinesDialog() {
			return new InsertLinesDialogCommand();
		}

		/// <summary>
		/// Returns a <see cref="DeleteLinesDialogCommand"/>.
		/// </summary>
		/// <returns>A <see cref="DeleteLinesDialogCommand"/></returns>
		public IDeleteLinesDialogCommand DeleteLinesDialog() {
			return new DeleteLinesDialogCommand();
		}

		/// <summary>
		/// Returns a <see cref="UpdateReferencesCommand"/>.
		/// </summary>
		/// <returns>A <see cref="UpdateReferencesCommand"/></returns>
		public IUpdateReferencesCommand UpdateReferences() {
			return new UpdateReferencesCommand();
		}

		/// <summary>
		/// Returns a <see cref="ShowFormatNumberViewCommand"/>.
		/// </summary>
		/// <returns>A <see cref="ShowFormatNumberViewCommand"/></returns>
		public IShowFormatNumberViewCommand ShowFormatNumberView() {
			return new ShowFormatNumberViewCommand();
		}

		/// <summary>
		/// Returns a <see cref="IShowMathExpressionPropertiesViewCommand"/>.
		/// </summary>
		/// <returns>A <see cref="IShowMathExpressionPropertiesViewCommand"/></returns>
		public IShowMathExpressionPropertiesViewCommand ShowMathExpressionPropertiesView() {
			return new ShowMathExpressionPropertiesViewCommand();
		}

		/// <summary>
		/// Returns a <see cref="IConnectRegionsCommand"/>.
		/// </summary>
		/// <returns>A <see cref="IConnectRegionsCommand"/></returns>
		public IConnectRegionsCommand ConnectRegions() {
			return new ConnectRegionsCommand();
		}

		/// <summary>
		/// Returns <see cref="IDisconnectRegionsCommand"/>.
		/// </summary>
		/// <returns>A <see cref="IDisconnectRegionsCommand"/></returns>
		public IDisconnectRegionsCommand DisconnectRegions() {
			return new DisconnectRegionsCommand();
		}

		#endregion
	}
}
