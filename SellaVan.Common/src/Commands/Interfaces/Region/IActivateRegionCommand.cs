/*
 * Contract that activates a region, optionally with the mouse button event that triggered it.
 */
namespace SellaVan.Common.Commands.Interfaces.Region
{
    using SellaVan.Common.Regions;

    public interface IActivateRegionCommand : ICommand
	{
		void Execute(IRegion region);
		void Execute(IRegion region, System.Windows.Input.MouseButtonEventArgs args);
	}
}
