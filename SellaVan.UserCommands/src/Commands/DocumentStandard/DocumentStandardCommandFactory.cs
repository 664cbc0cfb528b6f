/*
 * Hands out the document standard commands and is marked with the Factory attribute for
 * IDocumentStandardCommandFactory. Every method returns a new command object on each call, so
 * callers never share an instance. This matters for RemoveDocumentStandard, whose Cancelled result
 * belongs to the one instance that ran.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.DocumentStandard;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.DocumentStandard
{
    [Factory(typeof(IDocumentStandardCommandFactory))]
    public class DocumentStandardCommandFactory : IDocumentStandardCommandFactory
    {
        #region Public Methods

        public IChangeDocumentStandardCommand ChangeDocumentStandard()
        {
            return new ChangeDocumentStandardCommand();
        }

        public IShowDefaultDocumentStandardDialogCommand ShowDefaultDocumentStandardDialog()
        {
            return new ShowDefaultDocumentStandardDialogCommand();
        }

        public IChangeDefaultDocumentStandardCommand ChangeDefaultDocumentStandard()
        {
            return new ChangeDefaultDocumentStandardCommand();
        }

        /// <summary>
        /// Cancelled must be read from this same instance after its Execute.
        /// </summary>
        public IRemoveDocumentStandardCommand RemoveDocumentStandard()
        {
            return new RemoveDocumentStandardCommand();
        }

        public IEditTranslationGroupDialogCommand EditTranslationGroupDialog()
        {
            return new EditTranslationGroupDialogCommand();
        }

        #endregion Public Methods
    }
}
