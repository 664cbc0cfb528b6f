/*
 * Contract that removes a standard from a document; Cancelled then reports whether the removal was
 * cancelled.
 */
namespace SellaVan.Common.Commands.Interfaces.DocumentStandard
{
    using SellaVan.Common.Document;

    public interface IRemoveDocumentStandardCommand : ICommand
	{
		bool Cancelled { get; }

		void Execute(IDocumentEntity document, DocumentStandard standard);
	}
}
