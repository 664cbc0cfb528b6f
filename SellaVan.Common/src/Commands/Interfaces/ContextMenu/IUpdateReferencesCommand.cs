/*
 * Stateful contract that updates a given reference region; it names IStatefulCommand by its full
 * namespace.
 */
namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    using SellaVan.Common.Regions.Reference;

	public interface IUpdateReferencesCommand : SellaVan.Common.Menu.IStatefulCommand
	{
		void Execute(IReferenceRegion referenceRegion);
	}
}
