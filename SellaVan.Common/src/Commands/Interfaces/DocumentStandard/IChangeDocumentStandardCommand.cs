/*
 * Contract that changes a document standard within a named group; unlike the default-standard
 * variant, it takes no document.
 */
namespace SellaVan.Common.Commands.Interfaces.DocumentStandard
{
    using SellaVan.Common.Document;

    public interface IChangeDocumentStandardCommand : ICommand
	{
		/// <summary>Change the specified document standard</summary>
		void Execute(DocumentStandard documentStandard, string groupName);
	}
}
