/*
 * Builds a paper model from a document's PaperModel property. It reads page size, margins, paper
 * code and landscape flag from that property's child properties and copies them into a model
 * created by the printing factory.
 */
using System.Windows;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Readers
{
    internal class PaperModelReader
    {
        internal IPaperModel Read(XElement parent)
        {
            var element = parent.XPathSelectElement("properties/property[@name='PaperModel']");

            // Get Params
            var marginBottom = DocumentXml.GetPropertyValueInt(element, "MarginBottom");
            var marginLeft = DocumentXml.GetPropertyValueInt(element, "MarginLeft");
            var marginRight = DocumentXml.GetPropertyValueInt(element, "MarginRight");
            var marginTop = DocumentXml.GetPropertyValueInt(element, "MarginTop");

            var height = DocumentXml.GetPropertyValueInt(element, "Height");
            var width = DocumentXml.GetPropertyValueInt(element, "Width");
            var paperCode = DocumentXml.GetPropertyValueInt(element, "PaperCode");
            var landscape = DocumentXml.GetPropertyValueBool(element, "Landscape");

            var paperModel = FactoryLibrary.Factory<IPrintingFactory>().PaperModel();
            // Size takes width first, then height, whatever order they were read in.
            paperModel.PaperSize = new Size(width, height);
            // Thickness takes left, top, right, bottom, which differs from the order the margins
            // were read in above.
            paperModel.Margins = new Thickness(marginLeft, marginTop, marginRight, marginBottom);
            paperModel.PaperCode = paperCode;
            paperModel.Landscape = landscape;

            return paperModel;
        }
    }
}
