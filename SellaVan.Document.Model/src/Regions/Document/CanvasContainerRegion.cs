/*
 * Defines a region container shown by the canvas container view; its only added behaviour is to
 * create a DocumentContainerManager bound to itself when it is constructed.
 */
using System.Windows;
using SellaVan.Common.Commands;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.Export;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.UI.Wpf.UserCommands;
using SellaVan.Document.Views.Regions;

namespace SellaVan.Document.Model.Regions.Document
{
  public class CanvasContainerRegion : RegionContainer<CanvasContainerRegionView>, ICanvasContainerRegion
  {
    public CanvasContainerRegion()
    {
      Manager = new DocumentContainerManager(this);
    }
  }
}
