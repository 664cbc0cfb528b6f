/*
 * Base for drawing errors located only by region id.
 */
namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public abstract class ErrorDrawing : CoreMessage
    {
        protected ErrorDrawing(string regionId)
            : base(regionId)
        {
        }
    }
}
