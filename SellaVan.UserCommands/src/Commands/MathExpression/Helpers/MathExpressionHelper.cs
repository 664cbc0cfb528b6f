/*
 * Gives the math expression commands quick access to the active canvas and its active region. Both
 * properties work it out again on every read, with no caching, so callers always see the current
 * document and region.
 */
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Commands.MathExpression.Helpers
{
    internal static class MathExpressionHelper
    {
        internal static ICanvasSurface CanvasSurface
        {
            get
            {
                return Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            }
        }

        internal static IMathExpressionRegion MathExpression
        {
            get
            {
                var canvasSurface = CanvasSurface;

                // The as cast gives null for any region that is not a math expression. The check
                // below therefore returns the same value as the cast itself.
                var mathExpression = canvasSurface.ActiveRegion as IMathExpressionRegion;
                if (mathExpression != null)
                {
                    return mathExpression;
                }

                return null;
            }
        }
    }
}
