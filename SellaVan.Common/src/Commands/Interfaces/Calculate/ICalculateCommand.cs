/*
 * Contract that calculates either the active document or a single given region.
 */
namespace SellaVan.Common.Commands.Interfaces.Calculate
{
    using SellaVan.Common.Regions;

    public interface ICalculateCommand : ICommand
	{
		void CalculateActiveDocument();
		void Calculate(IRegion region);
	}
}
