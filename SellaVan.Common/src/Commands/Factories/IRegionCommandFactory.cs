/*
 * Factory contract that groups six region commands as getters: activate, align, delete, order,
 * select all and separate. The edit menu factory exposes the same ISelectAllRegionsCommand type
 * under the name SelectAll.
 */
namespace SellaVan.Common.Commands.Factories
{
    using SellaVan.Common.Commands.Interfaces.Region;
    using SellaVan.Common.Factories;

	public interface IRegionCommandFactory : ICommandFactory, IFactory
	{
		IActivateRegionCommand ActivateRegion { get; }
		IAlignRegionsCommand AlignRegions { get; }
		IDeleteRegionsCommand DeleteRegions { get; }
		IOrderRegionCommand OrderRegion { get; }
		ISelectAllRegionsCommand SelectAllRegions { get; }
		ISeparateRegionsCommand SeparateRegions { get; }
	}
}
