/*
 * Two thin subclasses of OrderRegionAction, each passing the canvas and a fixed flag to its
 * constructor.
 */
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Region
{
    /// <summary>
    ///     Brings the selected regions to the front.
    /// </summary>
    public class BringToFrontAction : OrderRegionAction
    {
        public BringToFrontAction(ICanvasSurface canvas) : base(canvas, false) { }
    }

    /// <summary>
    /// Identical to BringToFrontAction except that it passes true instead of false.
    /// </summary>
    public class SendToBackAction : OrderRegionAction
    {
        public SendToBackAction(ICanvasSurface canvas) : base(canvas, true) { }
    }
}
