namespace SellaVan.Common.Commands.Interfaces.DocumentStandard
{
    using SellaVan.Common.Document;

    public interface IChangeDefaultDocumentStandardCommand : ICommand
	{
		/// <summary>Change the selected default standard of the document if any</summary>
		void Execute(IDocumentEntity document, DocumentStandard defaultStandard, string groupName);
	}
}
