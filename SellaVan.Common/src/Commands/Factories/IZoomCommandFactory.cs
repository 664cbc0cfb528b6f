/*
 * Factory contract with one getter for the zoom command, which executes with an integer zoom
 * value.
 */
namespace SellaVan.Common.Commands.Factories
{
    using SellaVan.Common.Commands.Interfaces.Zoom;
    using SellaVan.Common.Factories;

    public interface IZoomCommandFactory : ICommandFactory, IFactory
	{
		IZoomCommand Zoom { get; }
	}
}
