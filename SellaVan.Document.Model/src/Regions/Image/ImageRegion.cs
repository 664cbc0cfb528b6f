using System.Windows.Media;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Image;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Common.Selection;
using SellaVan.Document.Views.Regions;

namespace SellaVan.Document.Model.Regions.Image
{
    /// <summary>
    /// Implements the image region.
    /// </summary>
    [Selectable]
    [Deletable]
    internal class ImageRegion : MathRegion<ImageView>, IImageRegion
    {
        /// <summary>
        /// Gets or sets the image source.
        /// </summary>
        /// <value>The image source.</value>
        public ImageSource ImageSource
        {
            get { return this.Content.image.Source; }
            set
            {
                this.Content.Width = value.Width;
                this.Content.Height = value.Height;
                this.Content.image.Source = value;
            }
        }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        public double Width
        {
            get { return Content.Width; }
            set { Content.Width = value; }
        }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        public double Height
        {
            get { return Content.Height; }
            set { Content.Height = value; }
        }
    }
}
