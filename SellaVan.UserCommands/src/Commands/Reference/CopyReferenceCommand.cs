using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Interfaces.Reference;
using SellaVan.UserActions.Actions.Reference;
using SellaVan.Common.Utils;
using SellaVan.Common.Regions.Block;

namespace SellaVan.UserCommands.Commands.Reference
{
    /// <summary>
    /// Command to copy reference content (block, equation, or text block) from another file.
    /// </summary>
    class CopyReferenceCommand : ICopyReferenceCommand
    {
        #region ICopyReferenceCommand Members
        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="fileName">File containing the content to copy</param>
        /// <remarks>Command is invoked from a drop event.</remarks>
        public void Execute(System.Uri fileName)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            if (!BlockHelper.ValidateInsertBlock(canvas))
                return;

            canvas.Document.History.Do(new CopyReferenceAction(canvas, fileName));
        }
        #endregion
    }
}
