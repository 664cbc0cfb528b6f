/*
 * Sets a hyperlink on the active math expression as an undoable step, keeping the previous link
 * and relative flag so that Undo restores both. The target expression is fixed at construction
 * from the active document's canvas. A relative request stores the Uri that the active document
 * derives from the given file name.
 */
using System;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.Hyperlink
{
    /// <summary>
    /// Insert or update hyperlink to mathExpression. For undo/redo operations.
    /// </summary>
    public class InsertMathExpressionHyperlinkAction : IUndoableAction
    {
        private readonly IMathExpressionRegion mathExpression;
        private readonly Uri oldHyperlink;
        private readonly bool oldIsRelative;
        private readonly Uri hyperlink;
        private readonly bool isRelative;

        public InsertMathExpressionHyperlinkAction(Uri fileName, bool isRelative)
        {
            var activeCanvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            mathExpression = activeCanvas.ActiveRegion as IMathExpressionRegion;
            hyperlink = isRelative
                ? Program.Instance.Documents.ActiveDocument.GetRelativeUri(fileName)
                : fileName;
            this.isRelative = isRelative;
            // The old values are read here, so Undo restores the state at construction even if Do
            // runs later.
            oldHyperlink = mathExpression.Hyperlink;
            oldIsRelative = mathExpression.IsRelativeHyperlink;
        }

        public void Do()
        {
            Redo();
        }

        public void Undo()
        {
            mathExpression.Hyperlink = oldHyperlink;
            mathExpression.IsRelativeHyperlink = oldIsRelative;
        }

        public void Redo()
        {
            mathExpression.Hyperlink = hyperlink;
            mathExpression.IsRelativeHyperlink = isRelative;
        }
    }
}
