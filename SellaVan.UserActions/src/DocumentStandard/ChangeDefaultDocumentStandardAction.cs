using SellaVan.Common.Actions;
using SellaVan.Common.Document;

namespace SellaVan.UserActions.Actions.DocumentStandard
{
    /// <summary>
    /// Changes document default standard.
    /// </summary>
    public class ChangeDefaultDocumentStandardAction : IAction
    {
        /// <summary>
        /// Gets the document.
        /// </summary>
        private readonly IDocumentEntity document;

        /// <summary>
        /// Gest the document standard.
        /// </summary>
        private readonly SellaVan.Common.Document.DocumentStandard defaultStandard;

        /// <summary>
        /// Standard defined by user for new translation group.
        /// </summary>
        private readonly string groupName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeDefaultDocumentStandardAction"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="defaultStandard">The document standard.</param>
        /// <param name="groupName">Name of the trans group.</param>
        public ChangeDefaultDocumentStandardAction(IDocumentEntity document, SellaVan.Common.Document.DocumentStandard defaultStandard, string groupName)
        {
            this.document = document;
            this.defaultStandard = defaultStandard;
            this.groupName = groupName;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            if (!string.IsNullOrEmpty(groupName))
            {
                document.MoveStandard(groupName, defaultStandard);
            }

            document.DefaultStandard = defaultStandard;
        }
    }
}
