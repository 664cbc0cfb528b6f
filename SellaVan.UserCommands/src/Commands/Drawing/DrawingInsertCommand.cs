/*
 * Inserts a new drawing into the active document. The name, unit type, viewport rectangle and grid
 * visibility are passed unchanged to the insert action factory, together with the active canvas.
 */
using SellaVan.Common.Drawing;
using SellaVan.Common.Utils;
using SellaVan.Common.Actions.Factories.Drawing;
using SellaVan.Common.Commands.Interfaces.Drawing;
using System.Windows;

namespace SellaVan.UserCommands.Commands.Drawing
{
    internal class DrawingInsertCommand : IDrawingInsertCommand
    {
        #region Public Methods

        public void Execute(string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible)
        {
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            // The action is built with the canvas and runs through that canvas's document history.
            canvas.Document.History.Do(FactoryLibrary.Factory<IDrawingInsertActionFactory>().New(canvas, name, unitType, viewPortRect, isGridVisible));
        }

        #endregion Public Methods
    }
}
