/*
 * Creates text regions, either from a stored element or by pasting from the clipboard. Read
 * prefers a translated FlowDocument for the region's local id and the reader's standard. Only when
 * no such document exists does it load the stored XAML text and record it as the translation for
 * that standard, so the translation store and the region agree. Content initialization is
 * bracketed so that height and width are settled once at the end.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Styles;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.TranslationAdapters;
using SellaVan.Common.Document.Translations;

namespace SellaVan.Common.Utils.Document.Readers
{
    /// <summary>
    /// Text Reader.
    /// </summary>
    [EntityReader("Text", true, DocumentReadWriteType.Native)]
    public class TextReader : RegionReader, IRegionReader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextReader"/> class.
        /// </summary>
        /// <param name="info"><see cref="RegionReaderInfo"/>.</param>
        public TextReader(RegionReaderInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Read region.
        /// </summary>
        /// <param name="regionElement">Region element <see cref="XElement"/>.</param>
        /// <returns>Instance of <see cref="IRegion"/>.</returns>
        public IRegion Read(XElement regionElement)
        {
            var region = FactoryLibrary.Factory<IRegionFactory>().TextRegion(Info.DocumentTranslation);
            this.ReadCommonParams(regionElement, region);

            var properties = regionElement.Element("properties");

            //// Перекодировка текста

            region.Content.BeginInit();

            // Translation resources stored in the owning XML document are loaded for this region's
            // local id before the lookup below, so a stored translation can be found.
            new TranslationResourcesReader().Read(regionElement.Document, Info.DocumentTranslation, region.LocalId);

            var document = FlowDocumentAdapter.GetTranslation(Info.DocumentTranslation, region.LocalId, Info.Standard);
            if (document != null)
            {
                region.Document = document;
            }
            else
            {
                // The Text property holds a XAML string; it is encoded as UTF-8 and loaded over
                // the whole existing content of the region's document.
                var text = DocumentXml.GetPropertyValue(properties, "Text");

                var textRange = new TextRange(region.Document.ContentStart, region.Document.ContentEnd);
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(text)))
                {
                    textRange.Load(stream, DataFormats.Xaml);
                }

                // The loaded text is registered under the current standard, so later lookups for
                // this id and standard find it.
                FlowDocumentAdapter.SetTranslation(Info.DocumentTranslation, region.LocalId, text, Info.Standard);
            }

            // NaN height lets the content size itself, and the width-based resize runs before
            // EndInit closes the batch begun above.
            region.Content.Height = double.NaN;
            region.ResizeToWidth();
            region.Content.EndInit();
            return region;
        }

        /// <summary>
        /// Read From Clipboard.
        /// /// </summary>
        /// <param name="look">look.</param>
        /// <param name="styleManager">styleManager.</param>
        /// <param name="documentTranslation">documentTranslation.</param>
        /// <returns>text region.</returns>
        public static IRegion ReadFromClipboard(ILook look, IStyleManager styleManager, IDocumentTranslation documentTranslation)
        {
            var region = FactoryLibrary.Factory<IRegionFactory>().TextRegion(documentTranslation, look);
            // The default text style is applied before pasting, so pasted content lands in a
            // region already styled.
            styleManager.SetTextDefaultStyle(region);
            // Any exception while pasting makes the method return null instead of a region.
            try
            {
                region.PasteSelection();
            }
            catch
            {
                return null;
            }

            region.ResizeToWidth();

            return region;
        }
    }
}
