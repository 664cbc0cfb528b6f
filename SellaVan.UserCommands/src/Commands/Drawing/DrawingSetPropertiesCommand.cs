/*
 * Changes the settings of an existing drawing region. It builds a set-properties action from the
 * given region and new values, and runs it through the history of the document that is active.
 */
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils;
using SellaVan.Common.Actions.Factories.Drawing;
using System.Windows;
using SellaVan.Common.Commands.Interfaces.Drawing;

namespace SellaVan.UserCommands.Commands.Drawing
{
    internal class DrawingSetPropertiesCommand : IDrawingSetPropertiesCommand
    {
        #region Public Methods

        public void Execute(IDrawingRegion drawingRegion, string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible)
        {
            // The canvas serves only to reach the document history. The action itself gets the
            // region, not the canvas, so the region is assumed to belong to the active document.
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            canvas.Document.History.Do(FactoryLibrary.Factory<IDrawingSetPropertiesActionFactory>().New(drawingRegion, name, unitType, viewPortRect, isGridVisible));
        }

        #endregion Public Methods
    }
}
