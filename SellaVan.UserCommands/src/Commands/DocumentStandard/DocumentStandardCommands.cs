/*
 * Each command builds one document standard action and calls its Do directly rather than through a
 * document's History. The two dialog commands also derive from ActiveDocumentCommand, so their
 * untyped Execute uses the program's active document. The other three take the document, standard
 * and group name from the caller.
 */
using SellaVan.Common.Commands.Interfaces.DocumentStandard;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.DocumentStandard;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.DocumentStandard
{
    internal class ChangeDocumentStandardCommand : IChangeDocumentStandardCommand
    {
        public void Execute(Common.Document.DocumentStandard documentStandard, string groupName)
        {
            new ChangeDocumentStandardAction(documentStandard, groupName).Do();
        }
    }

    internal class ChangeDefaultDocumentStandardCommand : IChangeDefaultDocumentStandardCommand
    {
        public void Execute(IDocumentEntity document, Common.Document.DocumentStandard defaultStandard, string groupName)
        {
            new ChangeDefaultDocumentStandardAction(document, defaultStandard, groupName).Do();
        }
    }

    internal class RemoveDocumentStandardCommand : IRemoveDocumentStandardCommand
    {
        /// <summary>
        /// Holds the outcome of the last Execute only. It is false before any Execute, and each run
        /// overwrites it.
        /// </summary>
        public bool Cancelled { get; private set; }

        public void Execute(IDocumentEntity document, Common.Document.DocumentStandard standard)
        {
            var action = new RemoveDocumentStandardAction(document, standard);
            action.Do();
            // The flag is copied after Do returns, so it is ready for the caller as soon as
            // Execute finishes.
            Cancelled = action.Cancelled;
        }
    }

    internal class ShowDefaultDocumentStandardDialogCommand : ActiveDocumentCommand, IShowDefaultDocumentStandardDialogCommand
    {
        public void Execute(IDocumentEntity document)
        {
            new ShowDefaultDocumentStandardDialogAction(document).Do();
        }

        /// <summary>
        /// The parameter is ignored, and the document active at the moment of execution is used.
        /// </summary>
        protected override void Execute(object parameter)
        {
            Execute(Program.Instance.Documents.ActiveDocument);
        }
    }

    internal class EditTranslationGroupDialogCommand : ActiveDocumentCommand, IEditTranslationGroupDialogCommand
    {
        public void Execute(IDocumentEntity document)
        {
            new EditTranslationGroupDialogAction(document).Do();
        }

        protected override void Execute(object parameter)
        {
            Execute(Program.Instance.Documents.ActiveDocument);
        }
    }
}
