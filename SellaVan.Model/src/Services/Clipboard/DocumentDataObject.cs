using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.Document.Readers;
using SellaVan.Common.Utils.Document.Writers;
using SellaVan.Common.Utils.Image;

namespace SellaVan.Model.Services.Clipboard
{
    /// <summary>
    /// Represents a class that contains a clipboard data
    /// </summary>
    public class DocumentDataObject : IDataObject
    {
        public const string ApplicationFormat = "SellaVanFormat{2DF9FB59-38D4-4437-A773-35DB9E6BA3C8}";
        private const string Bitmap = "Bitmap";
        private const string UnicodeText = "UnicodeText";
        private readonly XDocument document;
        private readonly ICanvasSurface canvas;
        private static readonly List<string> Formats = new List<string>
                                                           {
                                                               ApplicationFormat,
                                                               Bitmap,
                                                               UnicodeText
                                                           };      
        private static readonly Dictionary<Type, string> ObjectKeys = new Dictionary<Type, string>
                                                                          {
                                                                              {typeof(XDocument), ApplicationFormat},
                                                                              {typeof(RenderTargetBitmap), Bitmap},
                                                                              {typeof(string), UnicodeText}
                                                                          };

        internal DocumentDataObject(XDocument document, ICanvasSurface canvas)
        {
            this.document = document;
            this.canvas = canvas;
        }
        #region IDataObject Members

        /// <summary>
        /// Gets data object by type
        /// </summary>
        /// <param name="format">Object type</param>
        /// <returns>Data object</returns>
        public object GetData(Type format)
        {
            string key;
            if (!ObjectKeys.TryGetValue(format, out key))
                return null;
            return GetData(key);
        }

        /// <summary>
        /// Gets data object by format
        /// </summary>
        /// <param name="format">Object format</param>
        /// <returns>Data object</returns>
        public object GetData(string format)
        {
            switch (format)
            {
                case ApplicationFormat:
                    return document.ToString(SaveOptions.DisableFormatting);
                case Bitmap:
                    var canvasContainerRegion = FactoryLibrary.Factory<IRegionFactory>().CanvasContainerRegion();
                    IEnumerable<IRegion> regions = new RegionCollectionReader(canvas.Path, canvas.Document.ActiveStandard, canvas.Document.DocumentTranslation,
                                                                               canvas.Document.Page, string.Empty, DocumentReadWriteType.Clipboard)
                                                                               .Read(document.Root, canvasContainerRegion);

                    canvasContainerRegion.Content.Arrange(new Rect());
                    Rect bounds = ContainerManagerUtils.GetBounds(regions);
                    return ImageHelper.RenderUIElementToBitmap(canvasContainerRegion.Content, bounds);
                case UnicodeText:
                    var textContainerRegion = FactoryLibrary.Factory<IRegionFactory>().CanvasContainerRegion();
                    IEnumerable<IRegion> textRegions = new RegionCollectionReader(canvas.Path, canvas.Document.ActiveStandard, canvas.Document.DocumentTranslation,
                                                                   canvas.Document.Page, string.Empty, DocumentReadWriteType.Clipboard)
                                                                  .Read(document.Root, textContainerRegion);
                    if (textRegions.Count() == 1 && textRegions.First() is IMathExpressionRegion)
                    {
                        XElement formulaXml = MathExpressionWriter.WriteFormula(textRegions.First() as IMathExpressionRegion);
                        return formulaXml.ToString();
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// Gets data object by format
        /// </summary>
        /// <param name="format">Object format</param>
        /// <param name="autoConvert">Autoconvert indicator (don't used)</param>
        /// <returns>Data object</returns>
        public object GetData(string format, bool autoConvert)
        {
            return GetData(format);
        }

        /// <summary>
        /// Returns a value that specifies whether object can be getted by type
        /// </summary>
        /// <param name="format">Object type</param>
        /// <returns>true - can be getted and false - can't</returns>
        public bool GetDataPresent(Type format)
        {
            return ObjectKeys.ContainsKey(format);
        }

        /// <summary>
        /// Returns a value that specifies whether object can be getted by format
        /// </summary>
        /// <param name="format">Object format</param>
        /// <returns>true - can be getted and false - can't</returns>
        public bool GetDataPresent(string format)
        {
            return Formats.Contains(format);
        }

        /// <summary>
        /// Returns a value that specifies whether object can be getted by format
        /// </summary>
        /// <param name="format">Object format</param>
        /// <param name="autoConvert">Autoconvert indicator (don't used)</param>
        /// <returns>true - can be getted and false - can't</returns>
        public bool GetDataPresent(string format, bool autoConvert)
        {
            return GetDataPresent(format);
        }

        /// <summary>
        /// Gets all formats
        /// </summary>
        /// <returns>All formats</returns>
        public string[] GetFormats()
        {
            return Formats.ToArray();
        }

        /// <summary>
        /// Gets all formats
        /// </summary>
        /// <param name="autoConvert">Autoconvert indicator (don't used)</param>
        /// <returns>All formats</returns>
        public string[] GetFormats(bool autoConvert)
        {
            return GetFormats();
        }

        /// <summary>
        /// Sets data object
        /// </summary>
        /// <param name="data">Object data</param>
        public void SetData(object data)
        {
            // do nothing
        }

        /// <summary>
        /// Sets data object
        /// </summary>
        /// <param name="format">Object type</param>
        /// <param name="data">Object data</param>
        public void SetData(Type format, object data)
        {
            // do nothing
        }

        /// <summary>
        /// Sets data object
        /// </summary>
        /// <param name="format">Object format</param>
        /// <param name="data">Object data</param>
        public void SetData(string format, object data)
        {
            // do nothing
        }

        /// <summary>
        /// Sets data object
        /// </summary>
        /// <param name="format">Object format</param>
        /// <param name="autoConvert">Autoconvert indicator (don't used)</param>
        /// <param name="data">Object data</param>
        public void SetData(string format, bool autoConvert, object data)
        {
            // do nothing
        }

        /// <summary>
        /// Sets data object
        /// </summary>
        /// <param name="format">Object format</param>
        /// <param name="data">Object data</param>
        /// <param name="autoConvert">Autoconvert indicator (don't used)</param>
        public void SetData(string format, object data, bool autoConvert)
        {
            // do nothing
        }

        #endregion       
    }
}
