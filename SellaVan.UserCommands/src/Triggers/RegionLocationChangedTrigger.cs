/*
 * Trigger that revalidates its registered commands when a region in the active document moves or
 * the canvas cross cursor moves. Both sources share one handler. On each active-document change
 * the trigger detaches both from the previous document and attaches both to the new one.
 */
using System;
using SellaVan.Common.Document;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Surface;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Triggers
{
    /// <summary>
    /// Command status information trigger for region location changed event
    /// </summary>
    internal class RegionLocationChangedTrigger : ICommandTrigger
    {
        #region Private fields

        private IDocumentEntity currentDocument;

        #endregion

        #region Constructor

        public RegionLocationChangedTrigger()
        {
            if (Program.Instance.Documents != null)
                Program.Instance.Documents.ActiveDocumentChanged += Documents_ActiveDocumentChanged;
        }
        #endregion

        #region Event handlers

        void Documents_ActiveDocumentChanged(object sender, EventArgs e)
        {
            if (currentDocument != null)
            {
                // The root manager's event is always detached, while the cross cursor handler is
                // detached only when the old document still has a canvas.
                currentDocument.Root.Manager.RegionLocationChanged -= RegionLocationChangedEvent;

                var canvas = Program.Instance.UI.Documents.GetCanvas(currentDocument);
                if (canvas != null)
                    canvas.CrossCursor.LocationChanged -= RegionLocationChangedEvent;
            }

            currentDocument = Program.Instance.Documents.ActiveDocument;
            if (currentDocument != null)
            {
                currentDocument.Root.Manager.RegionLocationChanged += RegionLocationChangedEvent;
                // With one handler on two events, either a region move or a cursor move fires a
                // single revalidation.
                Program.Instance.UI.Documents.GetCanvas(currentDocument).CrossCursor.LocationChanged += RegionLocationChangedEvent;
            }
        }

        private void RegionLocationChangedEvent(object sender, EventArgs e)
        {
            TriggerContainer.ValidateCommandStatus(this);
        }
        #endregion
    }
}
