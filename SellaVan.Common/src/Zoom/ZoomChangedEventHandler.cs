/*
 * Delegate type for ZoomChanged events, carrying the sender and a ZoomEventArgs.
 */
namespace SellaVan.Common.Zoom
{
    public delegate void ZoomChangedEventHandler(object sender, ZoomEventArgs e);
}
