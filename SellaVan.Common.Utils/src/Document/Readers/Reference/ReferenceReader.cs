/*
 * Builds a reference region, which shows a block taken from another document. Read resolves the
 * target file relative to the nearest enclosing reference or the parent document, then sets block
 * id, collapsed state and height. It then loads the content through a RegionCollectionReader,
 * unless the link would loop back on itself. CorrectFileName, GetRegionCollectionReader and
 * ProcessBlocks are hooks that the memory and printing readers override; ProcessBlocks runs only
 * after the content is loaded.
 */
using System;
using System.IO;
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Utils.Properties;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using SellaVan.Common.Application;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Utils.Document.Readers.Reference
{
    [EntityReader(EntityTypes.Reference, true, DocumentReadWriteType.Reading)]
    public class ReferenceReader : RegionReader, IRegionReader
    {
        public ReferenceReader(RegionReaderInfo info) : base(info)
        {
        }

        public IRegion Read(XElement regionElement)
        {
            var referenceRegion = FactoryLibrary.Factory<IRegionFactory>().ReferenceRegion(Info.CanvasPath);
            ReadCommonParams(regionElement, referenceRegion);

            Read(referenceRegion, regionElement);

            return referenceRegion;
        }

        public void Read(IReferenceRegion referenceRegion, XElement regionElement)
        {
            var properties = regionElement.Element(XmlTagNames.Properties);

            var isRelativeSpecified = DocumentXml.GetPropertyValueBool(properties, XmlPropNames.IsRelativeSpecified);
            // IsRelative is honoured only when IsRelativeSpecified reads true; otherwise the file
            // name is taken as an absolute path.
            referenceRegion.IsRelative = isRelativeSpecified ? DocumentXml.GetPropertyValueBool(properties, XmlPropNames.IsRelative) : false;

            var relativeFilePath = DocumentXml.GetPropertyValue(properties, XmlPropNames.FileName);
            relativeFilePath = CorrectFileName(properties, referenceRegion, relativeFilePath);
            // IsRelative is set before CorrectFileName runs, because the memory reader's override
            // reads it. An absolute name must parse as a full Uri.
            referenceRegion.FileName = referenceRegion.IsRelative ? GetAbsoluteUri(Info.ParentRegionContainer, relativeFilePath) : new Uri(relativeFilePath);

            using (referenceRegion.Block.GetInitializer())
            {
                referenceRegion.BlockId = DocumentXml.GetPropertyValue(properties, XmlPropNames.BlockId);
                referenceRegion.Block.Collapsed = DocumentXml.GetPropertyValueBool(properties, XmlPropNames.Collapsed);

                referenceRegion.DesiredHeight = DocumentXml.GetPropertyValueDouble(properties, XmlPropNames.Height);
                referenceRegion.Block.BlockContainer.Content.Height = referenceRegion.DesiredHeight;
            }

            ReadReference(referenceRegion);

            ProcessBlocks(properties, referenceRegion);
        }

        protected virtual string CorrectFileName(XElement propertiesElement, IReferenceRegion referenceRegion, string fileName)
        {
            return fileName;
        }

        /// <summary>
        /// The Reading mode passes a null parent path; the memory and printing readers pass an
        /// empty string and their own mode.
        /// </summary>
        protected virtual RegionCollectionReader GetRegionCollectionReader(string canvasPath)
        {
            return new RegionCollectionReader(canvasPath, Info.Standard, Info.DocumentTranslation, Info.PageGrid, null, DocumentReadWriteType.Reading);
        }

        protected virtual void ProcessBlocks(XElement propertiesElement, IReferenceRegion referenceRegion)
        {
        }

        void ReadReference(IReferenceRegion referenceRegion)
        {
            // A circular link is not loaded: the block's content height is set to zero and a
            // warning naming the unescaped file path is shown.
            if (!IsCircularReference(referenceRegion, Info.ParentRegionContainer))
                GetRegionCollectionReader(Info.CanvasPath).ReadReferenceContent(referenceRegion, referenceRegion.FileName, referenceRegion.BlockId);
            else
            {
                referenceRegion.Block.BlockContainer.Content.Height = 0;
                Program.Instance.UI.Dialogs.ShowOkDialog(string.Format(Resources.ReferenceCircularError, Uri.UnescapeDataString(referenceRegion.FileName.AbsolutePath)), Program.Instance.Environment.ApplicationName, DialogIcons.Warning);
            }
        }

        Uri GetAbsoluteUri(IStaticRegionContainer parent, string relativeFilePath)
        {
            while (parent != null && !(parent is IReferenceRegion))
                parent = parent.Parent;

            // The base directory comes from the enclosing reference's file if there is one, else
            // from Info.ParentPath, else Info.CanvasPath is used unchanged.
            var path = parent != null ? GetDirectoryPath(((IReferenceRegion)parent).FileName.AbsolutePath) : !string.IsNullOrEmpty(Info.ParentPath) ? GetDirectoryPath(Info.ParentPath) : Info.CanvasPath;

            return new Uri(new Uri(path), relativeFilePath);
        }

        static string GetDirectoryPath(string path)
        {
            // The trailing separator matters: with C:\docs\ the name a.xml resolves to
            // C:\docs\a.xml, but with C:\docs it would resolve to C:\a.xml.
            return Path.GetDirectoryName(Uri.UnescapeDataString(path)) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Returns true when it finds a cycle: the target is the canvas document itself, or an
        /// enclosing reference already shows the same block id from an equal file Uri.
        /// </summary>
        bool IsCircularReference(IReferenceRegion referenceRegion, IStaticRegionContainer parentContainer)
        {
            if (referenceRegion.FileName.LocalPath == Info.CanvasPath)
                return true;

            while (parentContainer != null)
            {
                if (parentContainer is IReferenceRegion)
                {
                    var parentReference = (IReferenceRegion)parentContainer;
                    if (parentReference.BlockId == referenceRegion.BlockId && parentReference.FileName.Equals(referenceRegion.FileName))
                        return true;
                }

                parentContainer = parentContainer.Parent;
            }

            return false;
        }
    }
}
