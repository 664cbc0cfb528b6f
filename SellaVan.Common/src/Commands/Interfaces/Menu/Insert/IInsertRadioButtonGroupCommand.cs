/*
 * Stateful Insert-menu contract for a radio button group, taking no arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.Insert
{
    using SellaVan.Common.Menu;

    public interface IInsertRadioButtonGroupCommand : IStatefulCommand
	{
		void Execute();
	}
}
