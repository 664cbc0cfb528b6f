/*
 * Models the region that opens a drawing block, showing the opening text in its view and owning
 * one child, the math expression that names the drawing. The name child is attached through
 * ReplaceRegion, which keeps four things in step: the child list, the parent link, the
 * view-to-region link and the content control hosting the view. Error highlighting recolours the
 * opening text, and text export hands that same text element and the look to the export helper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using SellaVan.Common.Constants;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.Export;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Selection;
using SellaVan.Common.Surface;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Common.Look;
using SellaVan.Common.Commands;
using SellaVan.Common.Regions.Messages;
using SellaVan.Document.Views.Regions.Drawing;
using SellaVan.Document.Model.Regions.Export;

namespace SellaVan.Document.Model.Regions.Drawing
{
  [DeletableAttribute]
  [SelectableAttribute]
  class DrawingBeginRegion : StaticRegionContainer<DrawingBeginView>, IDrawingBeginRegion
  {
    private IMathExpressionRegion drawingName;
    public ILook Look { get; private set; }
    /// <summary>
    /// RegionsList must exist before DrawingName is assigned, because the setter goes through
    /// ReplaceRegion, which adds to that list.
    /// </summary>
    public DrawingBeginRegion(IMathExpressionRegion drawingName)
    {
      Look = new MathRegionLook(Content);
      Manager = new MathContainerManager(this);
      RegionsList = new List<IRegion>();
      DrawingName = drawingName;
    }

    public IMathExpressionRegion DrawingName
    {
      get { return drawingName; }
      private set
      {
        // The replacement runs before the field changes, so ReplaceRegion still sees the previous
        // child and can detach it; on the first assignment that child is null and only the new one
        // is attached.
        ReplaceRegion(drawingName, value, Content.nameContainer);
        drawingName = value;
      }
    }

    private List<IRegion> RegionsList { get; set; }
    public override IEnumerable<IRegion> Regions
    {
      get { return RegionsList; }
    }

    /// <summary>
    /// Detaches the old child by removing it from the list, clearing its parent and unlinking its
    /// view. It then attaches the new child, marks its view for image export and places that view
    /// in the given content control.
    /// </summary>
    private void ReplaceRegion(IRegion oldRegion, IRegion newRegion, ContentControl newRegionContentControl)
    {
      if (oldRegion != null)
      {
        RegionsList.Remove(oldRegion);
        oldRegion.Parent = null;
        LinkedRegion.SetLinkedRegion(oldRegion.Content, null);
      }
      RegionsList.Add(newRegion);
      newRegion.Parent = this;
      LinkedRegion.SetLinkedRegion(newRegion.Content, newRegion);
      DevExpress.Xpf.Printing.ExportSettings.SetTargetType(newRegion.Content, DevExpress.Xpf.Printing.TargetType.Image);
      newRegionContentControl.Content = newRegion.Content;
    }

    #region IErrorHighlighting Members

    public void ClearErrorHighlighting()
    {
      System.Windows.Controls.TextBlock.SetForeground(Content.textBegin, Look.ForeColor);
    }

    /// <summary>
    /// The token ids are not used; the whole opening text is coloured as an error.
    /// </summary>
    public void SetErrorHighlighting(Guid startTokenId, Guid endTokenId)
    {
      System.Windows.Controls.TextBlock.SetForeground(Content.textBegin, HighlightingColors.Error);
    }

    #endregion

    #region ITextExport Members
    public void SetTextExportSettings()
    {
      ExportSettingsHelper.SetExportSettings(Content.textBegin, Look);
    }
    #endregion
  }
}
