/*
 * Runs the list box properties update for a list box region, which is passed in or found from the
 * active document canvas's active region.
 */
namespace SellaVan.UserCommands.Commands.ContextMenu {
	using SellaVan.Common.Actions.Factories.Menu;
	using SellaVan.Common.Commands.Interfaces.ContextMenu;
	using SellaVan.Common.Regions.MathControl;
	using SellaVan.Common.Utils;
	using SellaVan.UserCommands.Infrastructure;

	internal class UpdateListBoxPropertiesCommand : RegionLockedCommand, IUpdateListBoxPropertiesCommand {
		public void Execute(IListBoxRegion region) {
			FactoryLibrary.Factory<IContextMenuActionFactory>().UpdateListBoxProperties(region).Do();
		}

		protected override void Execute(object parameter) {
			var activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
			// The active region is used if it is a list box. Otherwise the search uses the inner
			// control of the active region when that region is a container, or else the inner
			// control of its parent. A null active region gives null.
			var region = activeRegion as IListBoxRegion ?? ((activeRegion as IMathControlContainerRegion ?? activeRegion?.Parent as IMathControlContainerRegion)?.InnerControl as IListBoxRegion);
			if (region != null) {
				this.Execute(region);
			}
		}
	}
}
