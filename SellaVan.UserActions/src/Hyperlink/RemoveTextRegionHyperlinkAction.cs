/*
 * Turns the selected hyperlink in the active text region back into plain text as an undoable step.
 * The region, the selection range, the hyperlink and its Uri are captured at construction. Redo
 * converts the captured hyperlink to text, and Undo rebuilds a hyperlink over the same range with
 * the saved Uri.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Hyperlink.Helpers;
using System;
using System.Windows.Documents;

namespace SellaVan.UserActions.Actions.Hyperlink
{
    public class RemoveTextRegionHyperlinkAction : IUndoableAction
    {
        private Uri navigateUri;
        private ITextRegion textRegion;
        private TextRange textRange;
        private System.Windows.Documents.Hyperlink hyperlink;

        public RemoveTextRegionHyperlinkAction()
        {
            var activeCanvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            textRegion = activeCanvas.ActiveRegion as ITextRegion;
            textRange = new TextRange(textRegion.Selection.Start, textRegion.Selection.End);
            hyperlink = textRegion.SelectedHyperlink;
            navigateUri = hyperlink.NavigateUri;
        }
        
        public void Do()
        {
            Redo();
        }
        
        public void Undo()
        {
            // The field takes the rebuilt hyperlink, so a later Redo removes that new object and
            // not the first one.
            hyperlink = HyperlinkHelper.TextToHyperlink(navigateUri, textRegion, textRange);
        }

        public void Redo()
        {
            HyperlinkHelper.HyperlinkToText(textRegion, textRange, hyperlink);
        }
    }
}
