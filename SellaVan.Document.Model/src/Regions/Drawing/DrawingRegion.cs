/*
 * Models the region that displays a drawing inside the document, together with the settings that
 * shape its rendering: unit type, viewport and grid visibility. Changing any of these, or
 * supplying a drawing through SetDrawing, calls UpdateDrawing. UpdateDrawing rebuilds the rendered
 * element with DrawingBuilder and resizes the view to match it. With no drawing set, the view's
 * drawing area is emptied. Error highlighting only swaps the view's border colour.
 */
using System;
using System.Windows;
using System.Windows.Media;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Selection;
using SellaVan.Common.Utils;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Common.Commands;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Constants;
using SellaVan.Document.Views.Regions.Drawing;

namespace SellaVan.Document.Model.Regions.Drawing
{
  [DeletableAttribute]
  [SelectableAttribute]
  class DrawingRegion : MathRegion<DrawingView>, IDrawingRegion
  {
    private IDrawing drawing;
    private string name;
    private DrawingUnitType unitType;

    private IDrawingViewport viewport;
    private bool isGridVisible;

    /// <summary>
    /// Defaults are millimetre units, a viewport starting at (-20, -20) and spanning 280 by 280,
    /// and a hidden grid. No drawing has been set yet, so any UpdateDrawing these setters trigger
    /// only clears the drawing area.
    /// </summary>
    public DrawingRegion()
    {
      Name = "Default";
      UnitType = DrawingUnitType.Millimeter;
      Viewport = FactoryLibrary.Factory<IDrawingViewportFactory>().Viewport(new Rect(-20, -20, 280, 280));
      IsGridVisible = false;
    }

    public string Name
    {
      get { return name; }
      set
      {
        name = value;
        Content.drawingName.Text = value;
      }
    }

    public IDrawing Drawing
    {
      get { return drawing; }
    }

    public DrawingUnitType UnitType
    {
      get { return unitType; }
      set
      {
        // Assigning the current value again skips the rebuild.
        if (unitType != value)
        {
          unitType = value;
          UpdateDrawing();
        }
      }
    }

    public IDrawingViewport Viewport
    {
      get { return viewport; }
      set
      {
        if (viewport != value)
        {
          viewport = value;
          UpdateDrawing();
        }
      }
    }

    public void SetDrawing(IDrawing drawing)
    {
      this.drawing = drawing;
      UpdateDrawing();
    }

    /// <summary>
    /// Width and Height write straight to the view, and the next UpdateDrawing with a drawing
    /// overwrites them with the built element's size.
    /// </summary>
    public double Width
    {
      get
      {
        return Content.Width;
      }
      set
      {
        Content.Width = value;
      }
    }

    public double Height
    {
      get
      {
        return Content.Height;
      }
      set
      {
        Content.Height = value;
      }
    }

    public bool IsGridVisible
    {
      get { return isGridVisible; }
      set
      {
        if (isGridVisible != value)
        {
          isGridVisible = value;
          UpdateDrawing();
        }
      }
    }

    private void UpdateDrawing()
    {
      if (drawing != null)
      {
        // The builder is given this region, and the view takes the built element's width and
        // height so that it matches the rendered drawing.
        var drawingUIElement = new DrawingBuilder(this).BuildDrawing();
        Content.Width = drawingUIElement.Width;
        Content.Height = drawingUIElement.Height;
        Content.drawingContent.Child = drawingUIElement;
        // UpdateLayout makes WPF measure and arrange the new child immediately rather than on the
        // next layout pass.
        Content.drawingContent.UpdateLayout();
      }
      else
        Content.drawingContent.Child = null;
    }   

    #region IErrorHighlighting Members

    public void ClearErrorHighlighting()
    {
      Content.BorderBrush = Brushes.Black;
    }

    public void SetErrorHighlighting(Guid startTokenId, Guid endTokenId)
    {
      Content.BorderBrush = HighlightingColors.Error;
    }
    #endregion
  }
}
