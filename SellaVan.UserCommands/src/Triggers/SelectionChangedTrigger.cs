/*
 * Trigger that revalidates its registered commands when the selection or the active region of the
 * active document's canvas changes. Both canvas events feed one handler. On each active-document
 * change it detaches from the previous document's canvas, when that canvas can still be found, and
 * attaches to the new document's canvas.
 */
using System;
using SellaVan.Common.Document;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Surface;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Triggers
{
    /// <summary>
    /// Command status information trigger for selection changed event
    /// </summary>
    internal class SelectionChangedTrigger : ICommandTrigger
    {
        #region Private fields

        /// <summary>
        /// Document whose canvas currently carries the handlers; it is null before the first
        /// active-document change or while no document is active.
        /// </summary>
        private IDocumentEntity currentDocument;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SelectionChangedTrigger class.
        /// </summary>
        public SelectionChangedTrigger()
        {
            if (Program.Instance.Documents != null)
                Program.Instance.Documents.ActiveDocumentChanged += Documents_ActiveDocumentChanged;
        }
        #endregion

        #region Event handlers

        private void Documents_ActiveDocumentChanged(object sender, EventArgs e)
        {
            if (currentDocument != null)
            {
                var canvas = Program.Instance.UI.Documents.GetCanvas(currentDocument);
                if (canvas != null)
                {
                    canvas.Selection.SelectionChanged -= Selection_SelectionChanged;
                    canvas.ActiveRegionChanged -= Selection_SelectionChanged;
                }
            }

            currentDocument = Program.Instance.Documents.ActiveDocument;
            if (currentDocument != null)
            {
                var canvas = Program.Instance.UI.Documents.GetCanvas(currentDocument);
                canvas.Selection.SelectionChanged += Selection_SelectionChanged;
                // A change of active region also counts as a selection change here, so validators
                // that list the selection trigger, such as the block lock checks, are rechecked
                // when the active region changes.
                canvas.ActiveRegionChanged += Selection_SelectionChanged;
            }
        }

        private void Selection_SelectionChanged(object sender, EventArgs e)
        {
            TriggerContainer.ValidateCommandStatus(this);
        }
        #endregion
    }
}
