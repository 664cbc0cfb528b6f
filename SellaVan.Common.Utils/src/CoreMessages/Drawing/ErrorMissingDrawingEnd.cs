/*
 * Reports a missing DrawingEnd statement for a region. It takes nothing beyond the region id, so
 * both texts are fixed: an English literal and a localized resource.
 */
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorMissingDrawingEnd : ErrorDrawing
    {


        public override string OriginalMessage
        {
            get { return "The DrawingEnd statement is missing."; }
        }

        public ErrorMissingDrawingEnd(string regionId)
            : base(regionId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorMissingDrawingEnd; }
        }
    }
}
