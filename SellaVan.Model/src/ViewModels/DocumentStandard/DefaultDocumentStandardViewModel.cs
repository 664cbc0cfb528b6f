/*
 * Backs the dialog that changes a document's default standard. It wraps a
 * DocumentStandardViewModel opened on the document's current default, and its OK command applies
 * the choice. On OK, the chosen standard and translation group name go to the change-default
 * command from the factory library. The document's active standard is also switched when the user
 * asked for that. OkCommandExecuted is then raised.
 */
using System;
using System.Windows.Input;

using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels.DocumentStandard
{
    /// <summary>
    /// Dialog that sets the default standard of a document.
    /// </summary>
    internal class DefaultDocumentStandardViewModel : IDefaultDocumentStandardViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDocumentStandardViewModel"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public DefaultDocumentStandardViewModel(IDocumentEntity document)
        {
            DocumentStandardViewModel = new DocumentStandardViewModel(document, document.DefaultStandard);

            OkCommand = new RelayCommand(() =>
            {
                var standard = DocumentStandardViewModel.Standard;
                var group = DocumentStandardViewModel.SelectedTranslationGroup;

                // A missing translation group is passed on as a null name.
                FactoryLibrary.Factory<IDocumentStandardCommandFactory>().ChangeDefaultDocumentStandard()
                    .Execute(document, standard, group == null ? null : group.GroupName);

                // The active standard is switched only when ActivateStandardAfterChanging is on
                // and the active standard differs, by DocumentStandard's inequality, from the
                // chosen one.
                if (DocumentStandardViewModel.ActivateStandardAfterChanging && document.ActiveStandard != standard)
                {
                    document.ActiveStandard = standard;
                }

                if (OkCommandExecuted != null)
                {
                    OkCommandExecuted(this, EventArgs.Empty);
                }
            });
        }

        public IDocumentStandardViewModel DocumentStandardViewModel { get; private set; }

        public ICommand OkCommand { get; private set; }

        public event EventHandler OkCommandExecuted;
    }
}
