/*
 * Rebuilds a drawing region from its XML element. Read creates an empty region through the region
 * factory, fills the shared region fields with ReadCommonParams, then passes the "properties"
 * child to ReadDrawingRegion. ReadDrawingRegion sets the name, unit type, size and grid flag, then
 * builds a viewport rectangle and a drawing. The drawing's shapes come from the child elements of
 * the "Drawing" property. Each child is sent by its "name" attribute to one of the static shape
 * readers, which build it through the drawing factory. The style strings that every shape shares
 * are applied after the shape is built.
 */
using System.Windows;
using System.Xml.Linq;
using SellaVan.Common;
using SellaVan.Common.Document;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers.Attributes;

namespace SellaVan.Common.Utils.Document.Readers.Drawing
{
  [EntityReader("DrawingRegion", true, DocumentReadWriteType.All)]
  internal class DrawingRegionReader : RegionReader, IRegionReader
  {
    public DrawingRegionReader(RegionReaderInfo info)
        : base(info)
    {
    }

    public IRegion Read(XElement regionElement)
    {
      IDrawingRegion region = FactoryLibrary.Factory<IRegionFactory>().DrawingRegion();
      // Common region data is read first, so the drawing values below are added to the same
      // instance. They come only from the "properties" child.
      ReadCommonParams(regionElement, region);

      XElement propertiesElement = regionElement.Element("properties");
      ReadDrawingRegion(region, propertiesElement);

      return region;
    }

    private void ReadDrawingRegion(IDrawingRegion drawingRegion, XElement propertiesElement)
    {
      drawingRegion.Name = DocumentXml.GetPropertyValue(propertiesElement, "Name");

      string unitType = DocumentXml.GetPropertyValue(propertiesElement, "UnitType");
      // Enum.Parse as called here is case-sensitive. It throws for null or for a name that is not
      // a DrawingUnitType member, so the stored unit text must match a member name exactly.
      drawingRegion.UnitType = (DrawingUnitType)System.Enum.Parse(typeof(DrawingUnitType), unitType);

      drawingRegion.Width = DocumentXml.GetPropertyValueDouble(propertiesElement, "Width");
      drawingRegion.Height = DocumentXml.GetPropertyValueDouble(propertiesElement, "Height");

      drawingRegion.IsGridVisible = DocumentXml.GetPropertyValueBool(propertiesElement, "IsGridVisible");

      // The viewport and the drawing are nested property elements rather than plain values, so
      // their elements are fetched and given to their own readers.
      XElement viewportElement = DocumentXml.GetPropertyElement(propertiesElement, "ViewPort");
      drawingRegion.Viewport = ReadViewPort(viewportElement);

      XElement drawingElement = DocumentXml.GetPropertyElement(propertiesElement, "Drawing");
      drawingRegion.SetDrawing(ReadDrawing(drawingElement));
    }

    /// <summary>
    /// Reads the visible area from the "View" property inside the viewport element. Its Left, Top,
    /// Width and Height become a WPF Rect, and Rect throws an exception for a negative width or
    /// height.
    /// </summary>
    private IDrawingViewport ReadViewPort(XElement viewportElement)
    {
      XElement viewElement = DocumentXml.GetPropertyElement(viewportElement, "View");
      return FactoryLibrary.Factory<IDrawingViewportFactory>().Viewport(
          new Rect(DocumentXml.GetPropertyValueDouble(viewElement, "Left"),
                    DocumentXml.GetPropertyValueDouble(viewElement, "Top"),
                    DocumentXml.GetPropertyValueDouble(viewElement, "Width"),
                    DocumentXml.GetPropertyValueDouble(viewElement, "Height")));
    }

    private static IDrawing ReadDrawing(XElement drawingElement)
    {
      IDrawing drawing = FactoryLibrary.Factory<IDrawingFactory>().Drawing();

      // Every child element is taken as one shape, and shapes are added in document order, so the
      // drawing keeps the stored order. An element without a "name" attribute throws when .Value
      // is read.
      foreach (XElement shapeElement in drawingElement.Elements())
      {
        string shapeName = shapeElement.Attribute("name").Value;

        // The name picks the reader: for example, "Line" goes to ReadLine. A name that matches
        // none of the five tests leaves shape null, and the element is skipped.
        IDrawingShape shape = null;

        if (shapeName == "Arc")
        {
          shape = ReadArc(shapeElement);
        }

        if (shapeName == "Ellipse")
        {
          shape = ReadEllipse(shapeElement);
        }

        if (shapeName == "Line")
        {
          shape = ReadLine(shapeElement);
        }

        if (shapeName == "Rectangle")
        {
          shape = ReadRectangle(shapeElement);
        }

        if (shapeName == "TextDrawing")
        {
          shape = ReadText(shapeElement);
        }

        // Style values are copied as raw strings with no parsing. They are applied only to shapes
        // that were built, after the type-specific reader has run.
        if (shape != null)
        {
          shape.LineColor = DocumentXml.GetPropertyValue(shapeElement, "LineColor");
          shape.LineThickness = DocumentXml.GetPropertyValue(shapeElement, "LineThickness");
          shape.FillColor = DocumentXml.GetPropertyValue(shapeElement, "FillColor");
          shape.LineDash = DocumentXml.GetPropertyValue(shapeElement, "LineDash");
          shape.LineDotSep = DocumentXml.GetPropertyValue(shapeElement, "LineDotSep");
          shape.LineStyle = DocumentXml.GetPropertyValue(shapeElement, "LineStyle");

          drawing.AddShape(shape);
        }
      }

      return drawing;
    }

    /// <summary>
    /// The factory takes the arc as two radii, a start point, an end point, a rotation angle, and
    /// the clockwise and large-arc flags, in that argument order. Reordering these reads would pass
    /// values into the wrong parameters.
    /// </summary>
    private static IArc ReadArc(XElement shapeElement)
    {
      IArc arc = FactoryLibrary.Factory<IDrawingFactory>().Arc(
            DocumentXml.GetPropertyValueDouble(shapeElement, "RadiusX"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "RadiusY"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "StartX"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "StartY"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "EndX"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "EndY"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "RotationAngle"),
            DocumentXml.GetPropertyValueBool(shapeElement, "IsClockwise"),
            DocumentXml.GetPropertyValueBool(shapeElement, "IsLargeArc"));

      return arc;
    }

    private static IEllipse ReadEllipse(XElement shapeElement)
    {
      IEllipse ellipse = FactoryLibrary.Factory<IDrawingFactory>().Ellipse(
            DocumentXml.GetPropertyValueDouble(shapeElement, "X"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "Y"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "RadiusX"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "RadiusY"));

      return ellipse;
    }

    /// <summary>
    /// Builds the line from its two endpoints. The arrowhead kinds and scales are set afterwards as
    /// strings.
    /// </summary>
    private static ILine ReadLine(XElement shapeElement)
    {
      ILine line = FactoryLibrary.Factory<IDrawingFactory>().Line(
            DocumentXml.GetPropertyValueDouble(shapeElement, "X1"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "Y1"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "X2"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "Y2"));

      line.ArrowheadStart = DocumentXml.GetPropertyValue(shapeElement, "ArrowheadStart");
      line.ArrowheadEnd = DocumentXml.GetPropertyValue(shapeElement, "ArrowheadEnd");
      line.ArrowStartScale = DocumentXml.GetPropertyValue(shapeElement, "ArrowStartScale");
      line.ArrowEndScale = DocumentXml.GetPropertyValue(shapeElement, "ArrowEndScale");

      return line;
    }

    /// <summary>
    /// The rectangle is given by two corner points, X1,Y1 and X2,Y2, not by a position and a size.
    /// </summary>
    private static IRectangle ReadRectangle(XElement shapeElement)
    {
      IRectangle rectangle = FactoryLibrary.Factory<IDrawingFactory>().Rectangle(
            DocumentXml.GetPropertyValueDouble(shapeElement, "X1"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "Y1"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "X2"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "Y2"));

      return rectangle;
    }

    /// <summary>
    /// The text shape is anchored at X,Y. Font name, size and style stay strings here, unlike
    /// FontReader, which parses them into WPF types.
    /// </summary>
    private static IText ReadText(XElement shapeElement)
    {
      IText text = FactoryLibrary.Factory<IDrawingFactory>().Text(
            DocumentXml.GetPropertyValue(shapeElement, "Text"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "X"),
            DocumentXml.GetPropertyValueDouble(shapeElement, "Y"));

      text.FontName = DocumentXml.GetPropertyValue(shapeElement, "FontName");
      text.FontSize = DocumentXml.GetPropertyValue(shapeElement, "FontSize");
      text.FontStyle = DocumentXml.GetPropertyValue(shapeElement, "FontStyle");

      return text;
    }
  }
}
