/*
 * Runs the check box properties update for a check box region, which is passed in or found from
 * the active region of the active document's canvas.
 */
namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Actions.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Regions.MathControl;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class UpdateCheckBoxPropertiesCommand : RegionLockedCommand, IUpdateCheckBoxPropertiesCommand {
		public void Execute(ICheckBoxRegion region) {
			FactoryLibrary.Factory<IContextMenuActionFactory>().UpdateCheckBoxProperties(region).Do();
		}

		protected override void Execute(object parameter) {
			var activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
			// Tried in order: the active region itself, then the inner control of a container. The
			// container is the active region if it is one, and otherwise its parent. If the active
			// region is a container, its parent is never tried.
			var region = activeRegion as ICheckBoxRegion ?? ((activeRegion as IMathControlContainerRegion ?? activeRegion?.Parent as IMathControlContainerRegion)?.InnerControl as ICheckBoxRegion);
			if (region != null) {
				this.Execute(region);
			}
		}
	}
}
