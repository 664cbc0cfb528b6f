/*
 * Factory contract for the Edit menu: undo and redo commands that each execute against a given
 * document, plus select-all, which reuses the region command type.
 */
namespace SellaVan.Common.Commands.Factories.Menu
{
    using SellaVan.Common.Commands.Factories;
    using SellaVan.Common.Commands.Interfaces.Region;
    using SellaVan.Common.Commands.Interfaces.Menu.Edit;
    using SellaVan.Common.Factories;

	public interface IEditMenuCommandFactory : ICommandFactory, IFactory
	{
		IUndoCommand Undo { get; }
		IRedoCommand Redo { get; }
		ISelectAllRegionsCommand SelectAll { get; }
	}
}
