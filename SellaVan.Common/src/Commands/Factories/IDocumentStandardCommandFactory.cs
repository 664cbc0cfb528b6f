/*
 * Creates document standard commands through methods, not through properties as most command
 * factories here do. It covers changing a standard, the default standard dialog and its change,
 * removal and translation group editing.
 */
using SellaVan.Common.Commands.Interfaces.DocumentStandard;

namespace SellaVan.Common.Commands.Factories
{
    public interface IDocumentStandardCommandFactory : ICommandFactory
    {
        IChangeDocumentStandardCommand ChangeDocumentStandard();

        IShowDefaultDocumentStandardDialogCommand ShowDefaultDocumentStandardDialog();

        IChangeDefaultDocumentStandardCommand ChangeDefaultDocumentStandard();

        IRemoveDocumentStandardCommand RemoveDocumentStandard();

        IEditTranslationGroupDialogCommand EditTranslationGroupDialog();
    }
}
