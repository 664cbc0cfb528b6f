/*
 * Turns keyboard and text-input events on a canvas surface into document commands fetched from
 * FactoryLibrary. KeyDown first handles Escape (calculation abort) and the arrow-key map (cross
 * cursor move). Only if neither of those marked the event handled does it look at Return, Delete
 * and Backspace. For those keys it chooses by the active region type and by whether the selection
 * holds any regions. TextInput turns a typed space into a move and a double quote at the cross
 * cursor into a new text region.
 */
using System.Linq;
using System.Windows.Input;
using SellaVan.Common.Actions.Factories;
using SellaVan.Common.Commands;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Document.Views.Helpers;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Document.Model.Regions.CrossCursor.Helpers
{
    internal class CrossCursorEventFilter
    {
        /// <summary>
        /// Set once by the constructor; its active region and selection decide which command
        /// Return, Delete and Backspace run.
        /// </summary>
        private readonly ICanvasSurface canvasSurface;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossCursorEventFilter"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        internal CrossCursorEventFilter(ICanvasSurface owner)
        {
            canvasSurface = owner;
        }

        /// <summary>
        /// Handles the <see cref="E:KeyDown" /> event.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs" /> instance containing the event data.</param>
        public void KeyDown(KeyEventArgs e)
        {
            // Execution continues after this block, and marking the event handled keeps the
            // !e.Handled branch below from acting on it.
            if (e.Key == Key.Escape)
            {
                FactoryLibrary.Factory<ICalculateCommandFactory>().CalculationAbort.Execute(Resources.CalculationAbortDialogText);
                e.Handled = true;
            }

            // check if pressed key is arrow key
            if (RegionConstants.ArrowKeysDirections.ContainsKey(e.Key))
            {
                // The direction comes straight from the key map and is passed unchanged to the
                // move command.
                var direction = RegionConstants.ArrowKeysDirections[e.Key];
                FactoryLibrary.Factory<ICrossCursorCommandFactory>().Move.Execute(direction);

                e.Handled = true;
            }

            // Return, Delete and Back reach these checks only when neither block above handled the
            // key.
            if (!e.Handled)
            {
                if (e.Key == Key.Return)
                {
                    // Inside a cross cursor region Return inserts (a page break or lines); in any
                    // other active region it just moves the cursor down.
                    if (canvasSurface.ActiveRegion is ICrossCursorRegion)
                    {
                        // Modifiers are compared for equality, so Ctrl+Shift+Return takes the else
                        // branch and inserts lines.
                        if (Keyboard.Modifiers == ModifierKeys.Control)
                        {
                            FactoryLibrary.Factory<IPrintingCommandFactory>().InsertPageBreak.Execute();
                        }
                        else
                        {
                            FactoryLibrary.Factory<IInsertDeleteLinesCommandFactory>().Insert.ExecuteEnter();
                        }
                    }
                    else
                    {
                        FactoryLibrary.Factory<ICrossCursorCommandFactory>().Move.Execute(ArrowKeys.Down);
                    }

                    e.Handled = true;
                    // Returning here skips the Delete and Backspace checks below.
                    return;
                }

                // With no selected regions, Delete runs Execute and Backspace runs ExecuteBack on
                // the line delete command.
                if (Keyboard.Modifiers == ModifierKeys.None && e.Key == Key.Delete && canvasSurface.Selection.SelectionBoundsManager.Regions.Count() == 0)
                {
                    FactoryLibrary.Factory<IInsertDeleteLinesCommandFactory>().Delete.Execute();
                    e.Handled = true;
                    return;
                }

                if (Keyboard.Modifiers == ModifierKeys.None && e.Key == Key.Back && canvasSurface.Selection.SelectionBoundsManager.Regions.Count() == 0)
                {
                    FactoryLibrary.Factory<IInsertDeleteLinesCommandFactory>().Delete.ExecuteBack();
                    e.Handled = true;
                    return;
                }

                // Same key and modifier test as the two cases above, but with a non-empty
                // selection, so at most one of the three branches runs.
                if (Keyboard.Modifiers == ModifierKeys.None &&
                    (e.Key == Key.Delete || e.Key == Key.Back) &&
                    canvasSurface.Selection.SelectionBoundsManager.Regions.Count() != 0)
                {
                    FactoryLibrary.Factory<IRegionCommandFactory>().DeleteRegions.Execute();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="TextInput" /> event.
        /// </summary>
        /// <param name="e">The <see cref="TextCompositionEventArgs"/> instance containing the event data.</param>
        public void TextInput(TextCompositionEventArgs e)
        {
            if (e.Text == " ")
            {
                // A space passes ArrowKeys.Right to the same move command the arrow keys use.
                FactoryLibrary.Factory<ICrossCursorCommandFactory>().Move.Execute(ArrowKeys.Right);
                e.Handled = true;
            }

            // A double quote at the cross cursor starts a text region there.
            if (e.Text == "\"" && canvasSurface.ActiveRegion is ICrossCursorRegion)
            {
                // The action goes through the document history's Do so the creation is recorded
                // there; its text region is focused only after Do has run.
                var createTextRegion = FactoryLibrary.Factory<ICreateTextRegionActionFactory>().New(canvasSurface, canvasSurface.Look);
                canvasSurface.Document.History.Do(createTextRegion);
                createTextRegion.TextRegion.Focus();
                e.Handled = true;
            }
        }
    }
}
