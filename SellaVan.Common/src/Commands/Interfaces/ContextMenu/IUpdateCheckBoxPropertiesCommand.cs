/*
 * Stateful contract that updates the properties of the check box region passed to Execute.
 */
namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Regions.MathControl;
    using SellaVan.Common.Commands.Interfaces.Region;

	public interface IUpdateCheckBoxPropertiesCommand : IStatefulCommand
	{
		void Execute(ICheckBoxRegion checkBoxRegion);
	}
}
