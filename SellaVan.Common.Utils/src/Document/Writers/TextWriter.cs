/*
 * Saves a text region as XML. It writes the common region element, stores the flow document's
 * content as XAML text along with the region's measured height and width, and records that XAML as
 * the translation for the current standard. It then copies all of the region's translations into
 * the document-level resources section.
 */
using System.Text;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Look;
using System.Xml.Linq;
using SellaVan.Common.Document;
using System.Windows.Documents;
using SellaVan.Common.Utils.TranslationAdapters;
using System.IO;
using System.Windows;

namespace SellaVan.Common.Utils.Document.Writers
{
    internal class TextWriter : RegionWriter, IRegionWriter
    {
        public TextWriter(RegionWriterInfo info) : base(info) { }

        public XElement Write(IRegion region)
        {
            XElement regionElement = Write(region, IFlowDocumentRegionXmlNames.Text);

            ITextRegion textRegion = (ITextRegion)region;

            // The range spans the whole flow document, so all of its content is saved.
            TextRange textRange = new TextRange(textRegion.Document.ContentStart, textRegion.Document.ContentEnd);

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Save xaml stream
                textRange.Save(memoryStream, DataFormats.Xaml);

                XElement propertiesElement = regionElement.Element(DocumentXml.NewPropertiesElementName());                
                Rect bounds = ContainerManagerUtils.GetBounds(textRegion);

                propertiesElement.Add(DocumentXml.NewPropertyElement(ITextRegionXmlNames.Height, bounds.Height));
                propertiesElement.Add(DocumentXml.NewPropertyElement(ITextRegionXmlNames.Width, bounds.Width));

                // Saving changes the region's content height as a side effect; because the bounds
                // were read first, the stored Height is the value before this reset.
                textRegion.Content.Height = double.NaN;

                // GetBuffer returns the whole internal buffer, which can be longer than the data,
                // so only Length bytes are decoded.
                string xamlText = Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
                
                propertiesElement.Add(DocumentXml.NewPropertyElement(ITextRegionXmlNames.Text, xamlText));

                // Save translation
                FlowDocumentAdapter.SetTranslation(this.Info.DocumentTranslation, region.LocalId, xamlText, this.Info.Standard);                
            }            

            // Write TranslationResources
            TranslationResourcesWriter translationResourcesWriter = new TranslationResourcesWriter();
            // This runs after SetTranslation, so the translation just set can be included in the
            // resources.
            translationResourcesWriter.Write(this.Info.Document, this.Info.DocumentTranslation, textRegion.LocalId);
            
            return regionElement;
        }
    }
}
