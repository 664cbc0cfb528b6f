using SellaVan.Common.Commands.Interfaces.Selection;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.Selection
{
    /// <summary>
    /// Command for "Selection.EndSelection"
    /// </summary>
    internal class EndSelectionCommand : IEndSelectionCommand
    {
        /// <summary>
        /// End the selection.
        /// </summary>
        public void Execute()
        {
            Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).Selection.SelectingArea.EndSelection();
        }
    }
}
