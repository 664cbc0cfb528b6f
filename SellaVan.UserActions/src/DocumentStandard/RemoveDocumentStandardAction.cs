using SellaVan.Common.Actions;
using SellaVan.Common.Application;
using SellaVan.Common.Document;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.UserActions.Actions.DocumentStandard
{
    /// <summary>
    /// Action for removing translation from document.
    /// </summary>
    public class RemoveDocumentStandardAction : IAction
    {
        /// <summary>
        /// Gets the document.
        /// </summary>
        private readonly IDocumentEntity document;

        /// <summary>
        /// Standard to remove.
        /// </summary>
        private readonly SellaVan.Common.Document.DocumentStandard standard;

        /// <summary>
        /// Gets or sets a value indicating whether standard removing was cancelled.
        /// </summary>
        public bool Cancelled { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveDocumentStandardAction"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="standard">The standard.</param>
        public RemoveDocumentStandardAction(IDocumentEntity document, SellaVan.Common.Document.DocumentStandard standard)
        {
            this.document = document;
            this.standard = standard;
            Cancelled = false;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            string message = string.Format(Resources.WarningRemoveDocumentStandard, this.document.Info.Name);
            DialogButtons button = Program.Instance.UI.Dialogs.ShowYesNoDialog(message, Program.Instance.Environment.ApplicationName);
            if (button == DialogButtons.No)
            {
                this.Cancelled = true;
                return;
            }

            this.document.TranslatedDocuments.TranslationGroups.RemoveStandard(this.standard);
            this.document.DocumentTranslation.RemoveStandard(this.standard);
            this.document.DocumentTranslation.RaiseTranslationChanged(new DocumentStandardChangedEventArgs(this.document.ActiveStandard));
        }
    }
}
