/*
 * Clears the hyperlink of the math expression that is active at construction, keeping the old Uri
 * so that Undo can put it back.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using System;

namespace SellaVan.UserActions.Actions.Hyperlink
{
    public class RemoveMathExpressionHyperlinkAction : IUndoableAction
    {
        private IMathExpressionRegion mathExpression;
        private Uri oldHyperlink;

        public RemoveMathExpressionHyperlinkAction()
        {
            var activeCanvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            mathExpression = activeCanvas.ActiveRegion as IMathExpressionRegion;
            oldHyperlink = mathExpression.Hyperlink;
        }

        public void Do()
        {
            Redo();
        }
        
        public void Undo()
        {
            mathExpression.Hyperlink = oldHyperlink;
        }

        public void Redo()
        {
            // Only the Uri is cleared and restored; IsRelativeHyperlink keeps its value.
            mathExpression.Hyperlink = null;
        }
    }
}
