/*
 * Loads an image region. After the common fields are read, the base64 "DrawingImageBase64"
 * property is decoded to bytes, loaded as a System.Drawing image and converted to a WPF
 * ImageSource. Then the stored width and height are applied.
 */
using System;
using System.Xml.Linq;
using SellaVan.Common;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Image;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using SellaVan.Common.Utils.Image;

namespace SellaVan.Common.Utils.Document.Readers
{
  [EntityReader("Image", true, DocumentReadWriteType.All)]
  public class ImageReader : RegionReader, IRegionReader
  {
    public ImageReader(RegionReaderInfo info)
        : base(info)
    {
    }

    public IRegion Read(XElement regionElement)
    {
      IImageRegion imageRegion = FactoryLibrary.Factory<IRegionFactory>().ImageRegion();
      ReadCommonParams(regionElement, imageRegion);

      XElement propertiesElement = regionElement.Element("properties");
      imageRegion.ImageSource = Base64ToImage(DocumentXml.GetPropertyValue(propertiesElement, "DrawingImageBase64"));
      
      var width = DocumentXml.GetPropertyValueDouble(propertiesElement, "Width");
      var height = DocumentXml.GetPropertyValueDouble(propertiesElement, "Height");

      // Only positive sizes are applied. A zero or negative stored width or height keeps whatever
      // size the region already had.
      if(width > 0)
        imageRegion.Width = width;
      if (height > 0)
        imageRegion.Height = height;
      return imageRegion;
    }

    /// <summary>
    /// Convert.FromBase64String throws FormatException for text that is not valid base64. The
    /// memory stream is left open, which System.Drawing requires for an image loaded from a stream
    /// while that image is in use.
    /// </summary>
    public static System.Windows.Media.ImageSource Base64ToImage(string base64String)
    {
      // Convert Base64 String to byte[]
      byte[] imageBytesArray = Convert.FromBase64String(base64String);

      var stream = new System.IO.MemoryStream(imageBytesArray);
      var drawingImage = System.Drawing.Image.FromStream(stream);

      return drawingImage.ImageToImageSource();
    }
  }
}
