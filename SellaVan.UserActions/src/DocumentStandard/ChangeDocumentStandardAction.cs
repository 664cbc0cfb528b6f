using SellaVan.Common.Actions;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.DocumentStandard
{
    /// <summary>
    /// Changes application document standard.
    /// </summary>
    public class ChangeDocumentStandardAction : IAction 
    {
        /// <summary>
        /// Standard.
        /// </summary>
        private SellaVan.Common.Document.DocumentStandard documentStandard;

        /// <summary>
        /// Standard defined by user for new translation group.
        /// </summary>
        private string groupName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeDocumentStandardAction"/> class.
        /// </summary>
        /// <param name="documentStandard">The document standard.</param>
        /// <param name="groupName">Name of the trans group.</param>
        public ChangeDocumentStandardAction(SellaVan.Common.Document.DocumentStandard documentStandard, string groupName)
        {
            this.documentStandard = documentStandard;
            this.groupName = groupName;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            Program.Instance.Settings.DocumentStandard = documentStandard;
            Program.Instance.Settings.Save();
            bool performUndoing = false;

            if (!string.IsNullOrEmpty(groupName) && Program.Instance.Documents.ActiveDocument != null)
            {
                Program.Instance.Documents.ActiveDocument.MoveStandard(groupName, documentStandard);
                performUndoing = true;
            }

            Program.Instance.Documents.SetDocumentsStandard(documentStandard, performUndoing);
        }
    }
}
