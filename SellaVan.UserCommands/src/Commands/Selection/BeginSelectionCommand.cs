using SellaVan.Common.Commands.Interfaces.Selection;
using SellaVan.Common.Utils;
using System.Windows;

namespace SellaVan.UserCommands.Commands.Selection
{
    /// <summary>
    /// Command for "Selection.BeginSelection"
    /// </summary>
    internal class BeginSelectionCommand: IBeginSelectionCommand
    {
        /// <summary>
        /// Set the selection begin point.
        /// </summary>
        /// <param name="point">The beginning point of the selection.</param>
        public void Execute(Point point)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);              
   
            canvas.Selection.SelectionBoundsManager.ClearSelection();
            canvas.Selection.SelectingArea.StartSelection(point);
        }
    }
}
