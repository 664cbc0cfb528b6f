/*
 * Concrete thumbs that fix the resize axis for use in XAML: WE changes width only, NS height only
 * and NWSE both.
 */
namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class WEResizeThumb: ResizeThumb
    {
        public WEResizeThumb(): base(ResizeType.WE) {}
    }

    public class NSResizeThumb: ResizeThumb
    {
        public NSResizeThumb(): base(ResizeType.NS) {}
    }

    public class NWSEResizeThumb: ResizeThumb
    {
        public NWSEResizeThumb(): base(ResizeType.NWSE) {}
    }
}
