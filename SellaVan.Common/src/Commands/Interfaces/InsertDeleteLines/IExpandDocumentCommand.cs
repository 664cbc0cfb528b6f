/*
 * Contract that inserts a number of points into an inner static container at a top offset.
 */
namespace SellaVan.Common.Commands.Interfaces.InsertDeleteLines
{
    using SellaVan.Common.Surface;

    public interface IExpandDocumentCommand : ICommand
	{
		void Execute(IStaticRegionContainer innerContainer, double topOffset, double insertPoints);
	}
}
