/*
 * Moves document content between the canvas and the system clipboard. Copying writes either the
 * selected regions or, while a math expression is being edited, just its editing line into a
 * clipboard-mode XML document, and places that document on the clipboard wrapped in a
 * DocumentDataObject. A math-only copy carries a mathFragment root attribute, which IsMathFragment
 * later checks for. Pasting builds a new DocumentEntity tied to the canvas and fills its root from
 * the first clipboard format found: application XML, then text, then a DIB image. Failures are
 * logged rather than thrown, and callers then see no change, null or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Services.Clipboard;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers;
using SellaVan.Common.Utils.Document.Writers;
using SellaVan.Common.Utils.ExceptionHandling;
using SellaVan.Common.Utils.Image;
using SellaVan.Common.Utils.Properties;
using SellaVan.Document.Model.Regions.Document;
using SellaVan.Model.Document;

namespace SellaVan.Model.Services.Clipboard
{
    /// <summary>
    /// Class for working with a clipboard
    /// </summary>
    public class ApplicationClipboard : IApplicationClipboard
    {
        #region IApplicationClipboard Members

        /// <summary>
        /// Copies a selection for to clipboard
        /// </summary>
        /// <param name="canvas">Canvas</param>
        public void Set(ICanvasSurface canvas)
        {
            try
            {
                var selectedRegions = canvas.Selection.SelectionBoundsManager.Regions;
                
                // An empty or missing selection returns early and leaves the clipboard's current
                // content untouched.
                if (selectedRegions == null || selectedRegions.FirstOrDefault() == null)
                {
                    return;
                }

                // A single non-copyable region cancels the whole copy; the remaining regions are
                // not copied either.
                if (AreNotCopyable(canvas, selectedRegions))
                {
                    return;
                }

                XDocument documentXml;

                var documentWriter = new DocumentWriter(DocumentReadWriteType.Clipboard);
                // While a math expression is active, its editing line is copied instead of the
                // selection.
                if (canvas.ActiveRegion is IMathExpressionRegion)
                {
                    IRegion activeRegion = canvas.ActiveRegion;
                    // License names are merged into the region's parents only while the document
                    // is written. The finally block undoes the merge even if writing throws, so
                    // the regions are not left changed.
                    LicenseNamesHelper.MergeWithParents(activeRegion);
                    
                    try
                    {
                        // Writing an empty region list produces a document with no regions, and
                        // the math expression XML is then inserted into its regions element. If
                        // that element path is missing, the null result throws, the outer catch
                        // logs the error, and nothing reaches the clipboard.
                        documentWriter.Write(canvas.Document, new List<IRegion>());
                        documentXml = documentWriter.Document;
                        var documentXmlRegions = documentXml.Root.XPathSelectElement("translated-documents/translated-document/regions");
                        var regionWriterInfo = new RegionWriterInfo
                        {
                            Document = documentXmlRegions.Document,
                            DocumentTranslation = canvas.Document.DocumentTranslation,
                            Standard = canvas.Document.ActiveStandard
                        };

                        var mathExpressionWriter = new MathExpressionWriter(regionWriterInfo);
                        XElement mathExpressionRegionXml = mathExpressionWriter.WriteEditingLine(canvas.ActiveRegion);

                        // The license writer may return null; in that case the bare expression XML
                        // is added.
                        XElement licenseRegionXml = new LicenseRegionWriter(documentXml).Write(activeRegion, mathExpressionRegionXml);
                        documentXmlRegions.Add(licenseRegionXml ?? mathExpressionRegionXml);
                        // IsMathFragment checks only that this attribute exists, not its value.
                        documentXml.Root.SetAttributeValue("mathFragment", true);
                    }
                    finally
                    {
                        LicenseNamesHelper.ExcludeParents(activeRegion);
                    }
                }
                else
                {
                    // Applies the same merge-and-undo pairing as above to each selected region.
                    selectedRegions.ToList().ForEach(LicenseNamesHelper.MergeWithParents);

                    try
                    {
                        documentWriter.Write(canvas.Document, selectedRegions);
                        documentXml = documentWriter.Document;
                    }
                    finally
                    {
                        selectedRegions.ToList().ForEach(LicenseNamesHelper.ExcludeParents);
                    }
                }

                var dataObject = new DocumentDataObject(documentXml, canvas);
                // Passing true asks the system to keep the data available after the application
                // exits.
                System.Windows.Clipboard.SetDataObject(dataObject, true);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed copy returns normally to the
                // caller.
                ExceptionHandlingBackground.HandleInternalError(ex);
            }
        }

        /// <summary>
        /// Gets a document entity from the clipboard
        /// </summary>
        /// <param name="canvas">Canvas</param>
        /// <returns>Document entity</returns>
        public IDocumentEntity Get(ICanvasSurface canvas)
        {
            try
            {
                // The target entity takes the canvas's file name and translation, and the pasted
                // regions are read into this entity.
                var documentEntity = new DocumentEntity();
                var documentInfo = new DocumentInfo(documentEntity) { FileName = canvas.Path };
                documentEntity.Initialize(documentInfo, canvas.Document.DocumentTranslation);

                // Formats are checked in priority order and only the first one present is read.
                // Application data therefore wins over the Bitmap and UnicodeText forms that
                // DocumentDataObject also offers.
                if (System.Windows.Clipboard.ContainsData(DocumentDataObject.ApplicationFormat))
                {
                    AddApplicationData(documentEntity);
                }
                else if (System.Windows.Clipboard.ContainsText())
                {
                    AddTextData(documentEntity, canvas);
                }
                else if (System.Windows.Clipboard.ContainsImage())
                {
                    AddImageData(documentEntity);
                }

                // Null means nothing was pasted. For example, the clipboard held none of the
                // formats, the text read as a null math expression, or the image could not be
                // read.
                return documentEntity.Root.Regions.Count() == 0 ? null : documentEntity;
            }
            catch (OutOfMemoryException ex)
            {
                // Running out of memory during a paste is logged and reported to the user in a
                // dialog. The method then falls through to return null.
                ExceptionHandlingBackground.HandleException(ex, "LogOnly Policy");
                Program.Instance.UI.Dialogs.ShowOkDialog(Resources.MessageInsufficientMemoryPaste, Program.Instance.Environment.ApplicationName, Common.Application.DialogIcons.Error);
            }
            catch (Exception ex)
            {
                ExceptionHandlingBackground.HandleInternalError(ex);
            }

            return null;
        }

        /// <summary>
        /// Indicates whether a clipboard stores mathematical fragment
        /// </summary>
        /// <param name="canvas">Canvas</param>
        /// <returns>true if a clipboard stores a fragment of form and false otherwise</returns>
        public bool IsMathFragment(ICanvasSurface canvas)
        {
            try
            {
                if (System.Windows.Clipboard.ContainsData(DocumentDataObject.ApplicationFormat))
                {
                    // A payload that is not a string becomes null and, like malformed XML, makes
                    // parsing throw. That error is logged and the method returns false.
                    var formatString = System.Windows.Clipboard.GetData(DocumentDataObject.ApplicationFormat) as string;
                    var documentXml = XDocument.Parse(formatString);
                    XAttribute mathExpressionXml = documentXml.Root.Attribute("mathFragment");
                    return mathExpressionXml != null;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandlingBackground.HandleInternalError(ex);
            }

            return false;
        }

        #endregion

        private static void AddApplicationData(IDocumentEntity documentEntity)
        {
            string formatString = System.Windows.Clipboard.GetData(DocumentDataObject.ApplicationFormat) as string;
            var documentXml = XDocument.Parse(formatString);
            // The translation group of the first translated document selects the document standard
            // used to read the regions.
            string translation = documentXml.Root.XPathSelectElement("translated-documents/translated-document").Attribute("translation-group").Value;
            var documentStandard = DocumentXml.GetFirstDocumentStandard(documentXml.Root, translation);

            // Regions are read straight into the entity's root. The returned sequence is kept for
            // the id update, which runs after the linked regions are read.
            IEnumerable<IRegion> regions = new RegionCollectionReader(documentEntity.Path, documentStandard, documentEntity.DocumentTranslation,
                                                                      documentEntity.Page, string.Empty, DocumentReadWriteType.Clipboard)
                                                                      .Read(documentXml.Root, documentEntity.Root);

            new LinkedRegionsReader(documentEntity.ActiveTranslatedDocument, documentXml.Root, documentStandard).Read();
            RegionHelper.UpdateRegionsIds(regions, documentEntity.DocumentTranslation);
        }

        private static void AddTextData(IDocumentEntity documentEntity, ICanvasSurface canvas)
        {
            try
            {
                // The text is first tried as a math expression in XML form. Any parse or read
                // failure drops to the catch, which reads the text as plain text instead.
                var documentFragment = System.Windows.Clipboard.GetText(TextDataFormat.UnicodeText);
                var mathExpressionXml = XElement.Parse(documentFragment);
                var mathExpression = MathExpressionReader.ReadMathExpression(mathExpressionXml, canvas.Look);

                // When parsing succeeds but yields no expression, nothing is added and there is no
                // fallback to plain text.
                if (mathExpression == null)
                {
                    return;
                }

                // The expression receives a new container region as its parent before it joins the
                // root collection, as the image region does below.
                mathExpression.Parent = new CanvasContainerRegion();
                documentEntity.Root.RegionCollection.Add(mathExpression);
            }
            catch (Exception)
            {
                // Plain text is added only when the reader returns a region.
                IRegion textRegion = TextReader.ReadFromClipboard(canvas.Look, canvas.StyleManager, canvas.Document.DocumentTranslation);
                if (textRegion != null)
                {
                    documentEntity.Root.RegionCollection.Add(textRegion);
                }
            }
        }

        private static ImageSource GetImageSourceFromClipboardDib()
        {
            // DIB data that is not a MemoryStream yields null, and AddImageData then adds nothing.
            var memoryStream = System.Windows.Clipboard.GetData(DataFormats.Dib) as System.IO.MemoryStream;

            if (memoryStream == null)
            {
                return null;
            }
            
            return ImageHelper.ImageFromMemoryStream(memoryStream);
        }

        private static void AddImageData(IDocumentEntity documentEntity)
        {
            ImageSource imageSource = GetImageSourceFromClipboardDib();
            
            if (imageSource != null)
            {
                var imageRegion = FactoryLibrary.Factory<IRegionFactory>().ImageRegion();
                imageRegion.Parent = new CanvasContainerRegion();

                Program.Instance.StyleManager.SetDefaultStyle(imageRegion);

                imageRegion.ImageSource = imageSource;
                documentEntity.Root.RegionCollection.Add(imageRegion);
            }
        }

        private static bool AreNotCopyable(ICanvasSurface canvas, IEnumerable<IRegion> regions)
        {
            // A cross-cursor active region is exempt from the active-region check, but every
            // selected region is still tested.
            if (!(canvas.ActiveRegion is ICrossCursorRegion) && canvas.RegionManager.IsNotCopyable(canvas.ActiveRegion))
            {
                return true;
            }

            return regions.Any(region => canvas.RegionManager.IsNotCopyable(region));
        }
    }
}
