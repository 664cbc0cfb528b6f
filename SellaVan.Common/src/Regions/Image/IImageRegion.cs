/*
 * A resizable region holding an image source together with its width and height.
 */
using System.Windows.Media;

namespace SellaVan.Common.Regions.Image
{
    public interface IImageRegion : IRegion, IRegionModel, IResizeable
    {
        ImageSource ImageSource { get; set; }

        double Width { get; set; }
        double Height { get; set; }
    }
}
