/*
 * Contract that applies an IPaperModel to the page settings of a given document.
 */
using SellaVan.Common.Surface;

namespace SellaVan.Common.Commands.Interfaces.Printing
{
    using SellaVan.Common.Document;

    public interface IUpdatePageSettingsCommand : ICommand
	{
		void Execute(IDocumentEntity document, IPaperModel paperModel);
	}
}
