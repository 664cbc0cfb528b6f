/*
 * Factory contract exposing the insert, update and copy reference commands; each of the three
 * takes the referenced file as a Uri.
 */
namespace SellaVan.Common.Commands.Factories
{
    using SellaVan.Common.Commands.Interfaces.Reference;
    using SellaVan.Common.Factories;

	public interface IReferenceCommandFactory : ICommandFactory, IFactory
	{
		IInsertReferenceCommand InsertReference { get; }
		IUpdateReferenceCommand UpdateReference { get; }
		ICopyReferenceCommand CopyReference { get; }
	}
}
