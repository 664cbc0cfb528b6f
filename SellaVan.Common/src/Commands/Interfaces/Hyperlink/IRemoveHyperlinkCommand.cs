/*
 * Contract that removes a hyperlink; its Execute takes no arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Hyperlink
{
    public interface IRemoveHyperlinkCommand : ICommand
	{
		void Execute();
	}
}
