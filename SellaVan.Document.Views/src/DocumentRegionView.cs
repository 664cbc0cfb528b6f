using System.Windows.Controls;
using System.Windows.Media;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Interfaces;
using SellaVan.UI.Wpf.UserCommands.Containers;

namespace SellaVan.Document.Views.Regions
{
    /// <summary>
    /// The view of a document: a canvas holding the views of its regions at their locations.
    /// </summary>
    public class DocumentRegionView : Canvas, IRegionView
    {
        public DocumentRegionView()
        {
            Focusable = true;
            Background = Brushes.Transparent;
            ContextMenu = new ContextMenu
                              {
                                  Items =
                                      {
                                          new MenuItem
                                              {
                                                  Header = SellaVan.Common.Utils.Properties.Resources.MenuInsertLines,
                                                  Command = ContextMenuContainer.InsertLinesDialog
                                              },
                                          new MenuItem
                                              {
                                                  Header = SellaVan.Common.Utils.Properties.Resources.MenuDeleteLines,
                                                  Command = ContextMenuContainer.DeleteLinesDialog
                                              },
                                      }
                              };
        }

        public IRegion Region { get; private set; }

        public void Initialize(IRegion region)
        {
            Region = region;
        }
    }
}
