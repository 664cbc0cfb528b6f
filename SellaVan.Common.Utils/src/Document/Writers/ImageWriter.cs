/*
 * Writes an image region as a base element named Image holding its width, its height, and the
 * picture itself encoded to JPEG and stored as Base64 text.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using System.IO;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Image;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers {

    public class ImageWriter : RegionWriter, IRegionWriter {

        public ImageWriter(RegionWriterInfo info) : base(info) {}

        public XElement Write(Regions.IRegion region) {

            XElement regionElement = Write(region, "Image");

            var imageRegion = (IImageRegion)region;
            regionElement.Element("properties").Add(
                DocumentXml.NewPropertyElement("Width", imageRegion.Width),
                DocumentXml.NewPropertyElement("Height", imageRegion.Height),
                DocumentXml.NewPropertyElement("DrawingImageBase64", ImageToBase64(imageRegion.ImageSource))
            );

            return regionElement;
        }

        public static string ImageToBase64(ImageSource image) {
            var stream = new MemoryStream();
            // The source is cast to BitmapSource, so the image has to be a bitmap. JPEG encoding
            // is lossy and has no alpha channel, so the saved picture can differ from the one
            // shown.
            var encoder = new JpegBitmapEncoder { Frames = { BitmapFrame.Create(image as BitmapSource) } };
            encoder.Save(stream);
            return Convert.ToBase64String(stream.ToArray());
        }

    }
}
