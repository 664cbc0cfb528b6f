/*
 * Writes a reference to another worksheet: its path, stored relative or absolute, then its block
 * id, collapsed state and content height. A relative path is taken against the nearest enclosing
 * reference's file, or against the canvas path at top level. WriteAbsolutePath and ProcessBlocks
 * are hooks that do nothing here; ReferenceWriterMemory fills the first so that it also stores the
 * unescaped absolute path.
 */
using System;
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers.Reference
{
  public class ReferenceWriter : RegionWriter, IRegionWriter
  {
    public ReferenceWriter(RegionWriterInfo info) : base(info)
		{
		}

		public XElement Write(IRegion region)
		{
			XElement regionElement = Write(region, "Reference");
      XElement propertiesElement = regionElement.Element("properties");

      var referenceRegion = (IReferenceRegion)region;
      // IsRelativeSpecified is always true here. An absolute FileName is stored unescaped: a file
      // URI whose AbsolutePath is "/C:/my%20docs/a.xml" is written as "/C:/my docs/a.xml".
      propertiesElement.Add(new object[]
                            {
                                  DocumentXml.NewPropertyElement("IsRelativeSpecified", true),
                                  DocumentXml.NewPropertyElement("IsRelative", referenceRegion.IsRelative),
                                  DocumentXml.NewPropertyElement("FileName", referenceRegion.IsRelative ? GetRelativePath(referenceRegion) : Uri.UnescapeDataString(referenceRegion.FileName.AbsolutePath))
			                      });

      referenceRegion.UpdateDisplayedFileName(Info.CanvasPath);

      WriteAbsolutePath(propertiesElement, referenceRegion.FileName.AbsolutePath);

			propertiesElement.Add(new object[]
                            {
                              DocumentXml.NewPropertyElement("BlockId", referenceRegion.BlockId),
                              DocumentXml.NewPropertyElement("Collapsed", referenceRegion.Block.Collapsed),
                              DocumentXml.NewPropertyElement("Height", referenceRegion.Block.BlockContainer.Content.Height)
			                      });

			// Extension point; ReferenceWriterPrintable writes the blocks' collapsed states here.
			ProcessBlocks(propertiesElement, referenceRegion);

      return regionElement;
    }

    protected virtual void WriteAbsolutePath(XElement propertiesElement, string absolutePath)
    {
    }

    protected virtual void ProcessBlocks(XElement propertiesElement, IReferenceRegion referenceRegion)
    {
    }

    private string GetRelativePath(IReferenceRegion region)
    {
      IStaticRegionContainer parentRegion = region.Parent;
      // Climbs the container chain to the nearest enclosing reference region, and ends at null at
      // the top level.
      for (; parentRegion != null && !(parentRegion is IReferenceRegion); parentRegion = parentRegion.Parent) ;

      if (parentRegion != null)
      {
        return ((IReferenceRegion)parentRegion).FileName.MakeRelativeUri(region.FileName).ToString();
      }
      var uri = new Uri(Info.CanvasPath);
      // At the top level the path is made relative to the canvas path and then unescaped, so
      // "sub/my%20b.xml" is written as "sub/my b.xml".
      return Uri.UnescapeDataString(uri.MakeRelativeUri(region.FileName).ToString());
    }
	}

  public class ReferenceWriterMemory : ReferenceWriter
  {
    public ReferenceWriterMemory(RegionWriterInfo info) : base(info)
    {
    }

    /// <summary>
    /// Adds an AbsolutePath property, unescaped the same way as an absolute FileName.
    /// </summary>
    protected override void WriteAbsolutePath(XElement propertiesElement, string absolutePath)
    {
      propertiesElement
        .Add(DocumentXml.NewPropertyElement("AbsolutePath", Uri.UnescapeDataString(absolutePath)));
    }
  }
}
