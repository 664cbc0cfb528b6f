/*
 * An undoable step that turns the current text selection of the active text region into a
 * hyperlink. The target is either the given URI or, when relative, a URI relative to the active
 * document. The selection range is fixed at construction. Each Redo records the URI of any
 * hyperlink already selected. Undo then either restores that URI or converts the new hyperlink
 * back to plain text.
 */
using System;
using System.Windows.Documents;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Hyperlink.Helpers;

namespace SellaVan.UserActions.Actions.Hyperlink
{
    public class InsertTextRegionHyperlinkAction : IUndoableAction
    {
        private readonly Uri navigateUri;
        private readonly ITextRegion textRegion;
        private readonly TextRange textRange;

        private System.Windows.Documents.Hyperlink hyperlink;
        private Uri previousUri;

        public InsertTextRegionHyperlinkAction(Uri fileName, bool isRelative)
        {
            ICanvasSurface canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            if (isRelative)
            {
                // The document converts the file URI into one relative to itself.
                this.navigateUri = Program.Instance.Documents.ActiveDocument.GetRelativeUri(fileName);
            }
            else
            {
                navigateUri = fileName;
            }

            textRegion = canvas.ActiveRegion as ITextRegion;
            // The range is taken once here, so Do and Redo always act on the selection as it was
            // at construction.
            textRange = new TextRange(textRegion.Selection.Start, textRegion.Selection.End);
        }

        public void Do()
        {
            // Do and Redo share one path, so previousUri is refreshed on every application.
            Redo();
        }

        public void Undo()
        {
            // A non-null previousUri means the selection was already a hyperlink, so only its
            // target is put back.
            if (previousUri != null)
            {
                hyperlink.NavigateUri = previousUri;
            }
            else
            {
                HyperlinkHelper.HyperlinkToText(textRegion, textRange, hyperlink);
            }
        }

        public void Redo()
        {
            System.Windows.Documents.Hyperlink existing = textRegion.SelectedHyperlink;
            // No hyperlink under the selection gives null, which makes Undo turn the hyperlink
            // back into text.
            previousUri = existing != null ? existing.NavigateUri : null;
            hyperlink = HyperlinkHelper.TextToHyperlink(navigateUri, textRegion, textRange);
        }
    }
}
