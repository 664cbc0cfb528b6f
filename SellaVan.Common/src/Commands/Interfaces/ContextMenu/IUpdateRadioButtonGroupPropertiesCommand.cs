/*
 * Stateful contract that updates the properties of a given radio button group region.
 */
namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Regions.MathControl;

	public interface IUpdateRadioButtonGroupPropertiesCommand : IStatefulCommand
	{
		void Execute(IRadioButtonGroupRegion radioButtonGroupRegion);
	}
}
