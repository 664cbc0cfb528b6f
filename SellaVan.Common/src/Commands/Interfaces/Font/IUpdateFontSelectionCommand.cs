/*
 * Contract that updates the font selection from an ILookChanged value.
 */
namespace SellaVan.Common.Commands.Interfaces.Font
{
    using SellaVan.Common.Look;

    public interface IUpdateFontSelectionCommand : ICommand
	{
		void Execute(ILookChanged lookChanged);
	}
}
