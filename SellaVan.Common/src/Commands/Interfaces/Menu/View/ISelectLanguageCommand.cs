/*
 * Stateful contract that switches the language to a given culture name.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.View
{
    using SellaVan.Common.Menu;

    public interface ISelectLanguageCommand : IStatefulCommand
	{
		void Execute(string cultureName);
	}
}
