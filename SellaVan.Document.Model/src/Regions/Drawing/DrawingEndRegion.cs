/*
 * Models the region that closes a drawing block, a leaf with no children whose view shows the
 * closing text. Error highlighting switches that text between the look's foreground colour and the
 * error colour, and text export hands the same text element and look to the export helper.
 */
using System;
using SellaVan.Common.Constants;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.Export;
using SellaVan.Common.Selection;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Common.Look;
using SellaVan.Common.Commands;
using SellaVan.Common.Regions.Messages;
using SellaVan.Document.Views.Regions.Drawing;
using SellaVan.Document.Model.Regions.Export;

namespace SellaVan.Document.Model.Regions.Drawing
{
  [DeletableAttribute]
  [SelectableAttribute]
  class DrawingEndRegion : MathRegion<DrawingEndView>, IDrawingEndRegion
  {
    public ILook Look { get; private set; }

    public DrawingEndRegion()
    {
      Look = new MathRegionLook(Content);
    }

    #region IErrorHighlighting Members

    public void ClearErrorHighlighting()
    {
      System.Windows.Controls.TextBlock.SetForeground(Content.textEnd, Look.ForeColor);
    }

    /// <summary>
    /// The token ids are ignored; the whole closing text is marked.
    /// </summary>
    public void SetErrorHighlighting(Guid startTokenId, Guid endTokenId)
    {
      System.Windows.Controls.TextBlock.SetForeground(Content.textEnd, HighlightingColors.Error);
    }

    #endregion

    #region ITextExport Members

    public void SetTextExportSettings()
    {
      ExportSettingsHelper.SetExportSettings(Content.textEnd, Look);
    }
    #endregion
  }
}
