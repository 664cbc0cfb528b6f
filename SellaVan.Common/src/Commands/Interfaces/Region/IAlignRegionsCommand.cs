/*
 * Stateful contract that aligns the selected regions to a given AlignTo value.
 */
namespace SellaVan.Common.Commands.Interfaces.Region
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Regions.Align;

	public interface IAlignRegionsCommand : IStatefulCommand
	{
		void Execute(AlignTo alignTo);
	}
}
