/*
 * Writes a drawing region as a base element named DrawingRegion. Under its properties go the
 * scalar settings, then a ViewPort holding the visible rectangle, then a Drawing property with one
 * element per shape. WriteDrawing picks a shape writer by testing interfaces, and that writer
 * builds the shape's geometry element and appends it to the drawing. The line and fill attributes
 * common to all shapes are then appended to the same element. All helpers are static and work only
 * on the elements passed in.
 */
using System.Xml.Linq;
using SellaVan.Common.Drawing;
using SellaVan.Common.Document;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers.Drawing
{
	internal class DrawingRegionWriter : RegionWriter, IRegionWriter {

        public DrawingRegionWriter(RegionWriterInfo info) : base(info) {}

        public XElement Write(Regions.IRegion region) {

            XElement regionElement = Write(region, "DrawingRegion");

            var drawingRegion = (IDrawingRegion)region;
            WriteDrawingRegion(drawingRegion, regionElement);
            return regionElement;
        }

        private static void WriteDrawingRegion(IDrawingRegion drawingRegion, XElement regionElement) {

            // The element from the base Write must already contain a properties child, because the
            // result is used without a null check.
            XElement propertiesElement = regionElement.Element("properties");
            // UnitType is stored as the enum member name, not its numeric value.
            propertiesElement.Add(DocumentXml.NewPropertyElement("Name", drawingRegion.Name),
                                  DocumentXml.NewPropertyElement("UnitType", System.Enum.GetName(typeof(DrawingUnitType), drawingRegion.UnitType)),
                                  DocumentXml.NewPropertyElement("Width", drawingRegion.Width),
                                  DocumentXml.NewPropertyElement("Height", drawingRegion.Height),
                                  DocumentXml.NewPropertyElement("IsGridVisible", drawingRegion.IsGridVisible)
                );


            // Write viewport
            XElement viewportElement = DocumentXml.NewPropertyElement("ViewPort");
            // The property element is attached first and filled afterwards, so ViewPort sits after
            // the scalar properties and before Drawing.
            propertiesElement.Add(viewportElement);
            WriteViewPort(drawingRegion.Viewport, viewportElement);

            // Write drawing
            XElement drawingElement = DocumentXml.NewPropertyElement("Drawing");
            propertiesElement.Add(drawingElement);
            WriteDrawing(drawingRegion.Drawing, drawingElement);

        }

		/// <summary>
		/// Stores only the View rectangle, as Left, Top, Width and Height nested inside a View
		/// property; no other viewport member is written.
		/// </summary>
		private static void WriteViewPort( IDrawingViewport viewport, XElement viewportElement) {
			viewportElement.Add(DocumentXml.NewPropertyElement("View",
									DocumentXml.NewPropertyElement("Left", viewport.View.Left),
									DocumentXml.NewPropertyElement("Top", viewport.View.Top),
									DocumentXml.NewPropertyElement("Width", viewport.View.Width),
									DocumentXml.NewPropertyElement("Height", viewport.View.Height)
								   ));
		}

        private static void WriteDrawing(IDrawing drawing, XElement drawingElement) {
            // A null drawing leaves the Drawing property present but empty.
            if (drawing == null) return;

            XElement propElement;
            // Each shape is tested against every shape interface; a shape that matches none leaves
            // propElement null and is not written at all.
            foreach (IDrawingShape drawingShape in drawing.Shapes) {

                // Resetting per shape stops the common attributes from being added to the previous
                // shape's element.
                propElement= null;
                if (drawingShape is IArc) propElement = WriteArc   ((IArc)drawingShape, drawingElement);
                if (drawingShape is IEllipse) propElement = WriteEllipse((IEllipse)drawingShape, drawingElement);
                if (drawingShape is ILine) propElement = WriteLine((ILine)drawingShape, drawingElement);
                if (drawingShape is IRectangle) propElement = WriteRectangle((IRectangle)drawingShape, drawingElement);
                if (drawingShape is IText) propElement = WriteText((IText)drawingShape, drawingElement);

                // The common attributes follow the shape-specific ones in the same element. For
                // example, a Line element holds X1 through ArrowStartScale, followed by LineColor
                // through LineStyle.
                if (propElement != null) {
                    // Add shape Att
                    propElement.Add(DocumentXml.NewPropertyElement("LineColor", drawingShape.LineColor),
                        DocumentXml.NewPropertyElement("LineThickness", drawingShape.LineThickness),
                        DocumentXml.NewPropertyElement("FillColor", drawingShape.FillColor),
                        DocumentXml.NewPropertyElement("LineDash", drawingShape.LineDash),
                        DocumentXml.NewPropertyElement("LineDotSep", drawingShape.LineDotSep),
                        DocumentXml.NewPropertyElement("LineStyle", drawingShape.LineStyle));

                }

            }
		}

        /// <summary>
        /// Each shape writer builds its element, appends it to drawingElement and returns it so
        /// WriteDrawing can add the shared attributes. Shapes therefore appear in the order of
        /// drawing.Shapes.
        /// </summary>
        private static XElement WriteArc(IArc shape, XElement drawingElement) {

            // The arc is stored by its start and end points plus both radii, the rotation angle
            // and the clockwise and large-arc flags; no center point is written.
            XElement propElement = DocumentXml.NewPropertyElement("Arc",
                DocumentXml.NewPropertyElement("RadiusX", shape.RadiusX),
                DocumentXml.NewPropertyElement("RadiusY", shape.RadiusY),
                DocumentXml.NewPropertyElement("StartX", shape.StartX),
                DocumentXml.NewPropertyElement("StartY", shape.StartY),
                DocumentXml.NewPropertyElement("EndX", shape.EndX),
                DocumentXml.NewPropertyElement("EndY", shape.EndY),
                DocumentXml.NewPropertyElement("RotationAngle", shape.RotationAngle),
                DocumentXml.NewPropertyElement("IsClockwise", shape.IsClockwise),
                DocumentXml.NewPropertyElement("IsLargeArc", shape.IsLargeArc)

              );

            drawingElement.Add(propElement);
            return propElement;
        }

        private static XElement WriteEllipse(IEllipse shape, XElement drawingElement) {

            // The ellipse is stored as an X, Y position plus two separate radii, so non-circular
            // shapes keep both extents.
            XElement propElement = DocumentXml.NewPropertyElement("Ellipse",
                DocumentXml.NewPropertyElement("X", shape.X),
                DocumentXml.NewPropertyElement("Y", shape.Y),
                DocumentXml.NewPropertyElement("RadiusX", shape.RadiusX),
                DocumentXml.NewPropertyElement("RadiusY", shape.RadiusY)
              );

            drawingElement.Add(propElement);
            return propElement;
        }

        private static XElement WriteLine(ILine shape, XElement drawingElement) {

            // Lines carry an arrowhead setting and a scale for each end, in addition to the two
            // endpoints.
            XElement propElement = DocumentXml.NewPropertyElement("Line",
                DocumentXml.NewPropertyElement("X1", shape.X1),
                DocumentXml.NewPropertyElement("Y1", shape.Y1),
                DocumentXml.NewPropertyElement("X2", shape.X2),
                DocumentXml.NewPropertyElement("Y2", shape.Y2),
                DocumentXml.NewPropertyElement("ArrowheadStart", shape.ArrowheadStart),
                DocumentXml.NewPropertyElement("ArrowheadEnd", shape.ArrowheadEnd),
                DocumentXml.NewPropertyElement("ArrowEndScale", shape.ArrowEndScale),
                DocumentXml.NewPropertyElement("ArrowStartScale", shape.ArrowStartScale)
              );

            drawingElement.Add(propElement);
            return propElement;

        }

        private static XElement WriteRectangle(IRectangle shape, XElement drawingElement) {

            // Rectangles use the same X1 to Y2 point-pair names as lines, but carry no arrow data.
            XElement propElement = DocumentXml.NewPropertyElement("Rectangle",
                DocumentXml.NewPropertyElement("X1", shape.X1),
                DocumentXml.NewPropertyElement("Y1", shape.Y1),
                DocumentXml.NewPropertyElement("X2", shape.X2),
                DocumentXml.NewPropertyElement("Y2", shape.Y2)
				);

            drawingElement.Add(propElement);
            return propElement;

        }

        private static XElement WriteText(IText shape, XElement drawingElement) {


            // Text shapes are written under the element name TextDrawing and carry their own font
            // settings, separate from any region-level Font property.
            XElement propElement = DocumentXml.NewPropertyElement("TextDrawing",
                DocumentXml.NewPropertyElement("Text", shape.Text),
                DocumentXml.NewPropertyElement("X", shape.X),
                DocumentXml.NewPropertyElement("Y", shape.Y),
                DocumentXml.NewPropertyElement("FontName", shape.FontName),
                DocumentXml.NewPropertyElement("FontSize", shape.FontSize),
                DocumentXml.NewPropertyElement("FontStyle", shape.FontStyle)
              );

            drawingElement.Add(propElement);
            return propElement;
        }
}
}
