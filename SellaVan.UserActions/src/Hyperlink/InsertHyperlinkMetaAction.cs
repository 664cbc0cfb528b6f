/*
 * Chooses how to insert a hyperlink based on the kind of region active on the active document's
 * canvas. A text region gets a text hyperlink step, and a math expression region gets a math
 * expression hyperlink step.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.History;
using System;

namespace SellaVan.UserActions.Actions.Hyperlink
{
    public class InsertHyperlinkMetaAction : MetaUserAction
    {
        private ICanvasSurface canvas;
        private Uri fileName;
        private bool isRelative;

        public InsertHyperlinkMetaAction(Uri fileName, bool isRelative)
        {
            // The canvas is resolved from the active document at construction, not when the
            // algorithm is built.
            canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            this.fileName = fileName;
            this.isRelative = isRelative;
        }

        protected override void BuildAlgorithm()
        {
            if (canvas.ActiveRegion is ITextRegion)
            {
                BuildAction<InsertTextRegionHyperlinkAction>(new InsertTextRegionHyperlinkAction(fileName, isRelative));
            }
            else if (canvas.ActiveRegion is IMathExpressionRegion)
            {
                BuildAction<InsertMathExpressionHyperlinkAction>(new InsertMathExpressionHyperlinkAction(fileName, isRelative));
            }
        }
    }
}
