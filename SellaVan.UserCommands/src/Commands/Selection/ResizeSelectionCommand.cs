using SellaVan.Common.Commands.Interfaces.Selection;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Selection;
using System.Collections.Generic;
using System.Windows;

namespace SellaVan.UserCommands.Commands.Selection
{
    /// <summary>
    /// Command for "Selection.ResizeSelection"
    /// </summary>
    internal class ResizeSelectionCommand : IResizeSelectionCommand
    {
        /// <summary>
        /// Expands the selection box to the point and selects the regions it takes.
        /// </summary>
        /// <param name="point">The point command.</param>
        public void Execute(Point point)
        {
            ICanvasSurface canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            canvas.Selection.SelectingArea.ExpandSelectionBox(point);
            IEnumerable<IRegion> containerRegions = canvas.Selection.SelectingArea.Container.Regions;

            new ExpandSelectionAction(
                containerRegions,
                canvas.Selection,
                canvas.Selection.SelectingArea.Bounds,
                canvas.Selection.SelectingArea.SelectionMethod
                ).Do();
        }
    }
}
