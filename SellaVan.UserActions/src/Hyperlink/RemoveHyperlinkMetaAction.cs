/*
 * Chooses how to remove a hyperlink from the active region of the active document's canvas. A text
 * region gets the text-region removal action, a math expression gets the math expression one, and
 * any other region builds nothing.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Hyperlink.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Hyperlink
{
    public class RemoveHyperlinkMetaAction : MetaUserAction
    {
        private ICanvasSurface canvas;

        public RemoveHyperlinkMetaAction()
        {
            // The canvas is fixed at construction; the region kind is checked only when the
            // algorithm is built.
            canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
        }

        protected override void BuildAlgorithm()
        {
            if (canvas.ActiveRegion is ITextRegion)
            {
                BuildAction<RemoveTextRegionHyperlinkAction>(new RemoveTextRegionHyperlinkAction());
            }
            else if (canvas.ActiveRegion is IMathExpressionRegion)
            {
                BuildAction<RemoveMathExpressionHyperlinkAction>(new RemoveMathExpressionHyperlinkAction());
            }
        }
    }
}
