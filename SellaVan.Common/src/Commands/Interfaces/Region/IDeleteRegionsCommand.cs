/*
 * Contract that deletes regions; its Execute takes no arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Region
{
    public interface IDeleteRegionsCommand : ICommand
	{
		void Execute();
	}
}
