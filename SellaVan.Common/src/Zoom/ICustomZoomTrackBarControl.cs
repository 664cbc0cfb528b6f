/*
 * Zoom track bar contract: a settable PercentZoom, a ChangeZoom call taking a delta, and a
 * ZoomChanged event.
 */
namespace SellaVan.Common.Zoom
{
    public interface ICustomZoomTrackBarControl
    {
        event ZoomChangedEventHandler ZoomChanged;
        
        int PercentZoom { get; set; }

        void ChangeZoom(int delta);
    }
}
