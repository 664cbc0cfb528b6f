/*
 * Builds, entirely in code, the view used to move a selected region: a Thumb whose template is a
 * dashed, rounded, transparent-filled rectangle, placed in a Grid that becomes the control's
 * content. The thumb also carries a context menu whose items route ordering, connecting and
 * disconnecting, and cut, copy and paste to shared commands. The view handles no drag events
 * itself; MoveThumb is exposed so a host can subscribe to them, and both properties have private
 * setters so callers can reach the grid and thumb but cannot replace them.
 */
namespace SellaVan.Document.Model.Selection.Selection
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;

    using SellaVan.Common.Commands.Interfaces.Region;
    using SellaVan.Common.Utils.Properties;
    using SellaVan.UI.Wpf.UserCommands.Containers;


    /// <summary>
    /// Movable Bounds View Class.
    /// </summary>
    public class MovableSelectionBoundsViewC : UserControl
    {
        /// <summary>
        /// Gets ParentGrid.
        /// </summary>
        public Grid ParentGrid { get; private set; }

        /// <summary>
        /// Gets MoveThumb.
        /// </summary>
        public Thumb MoveThumb { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MovableSelectionBoundsViewC"/> class.
        /// </summary>
        public MovableSelectionBoundsViewC()
        {
            // The rectangle is described through a FrameworkElementFactory, so the template
            // creates a separate rectangle for each thumb it is applied to.
            var rectangle = new FrameworkElementFactory(typeof(Rectangle));

            rectangle.SetValue(Shape.StrokeProperty, Brushes.Black);
            // The dash pattern is measured in multiples of the stroke thickness: 3 units of dash,
            // then 3 units of gap.
            rectangle.SetValue(Shape.StrokeDashArrayProperty, new DoubleCollection(new[] { 3.0, 3.0 }));
            // A Transparent fill, unlike no fill, is hit-testable in WPF, so the thumb can be
            // grabbed anywhere inside the outline and not only on the dashed stroke.
            rectangle.SetValue(Shape.FillProperty, Brushes.Transparent);
            rectangle.SetValue(Rectangle.RadiusXProperty, 5.0);
            rectangle.SetValue(Rectangle.RadiusYProperty, 5.0);

            // The negative margin makes the thumb extend 3 units beyond each edge of the grid, so
            // the outline is drawn just outside the area it surrounds.
            MoveThumb = new Thumb
            {
                Margin = new Thickness(-3, -3, -3, -3),
                Cursor = Cursors.Hand,
                Template = new ControlTemplate
                               {
                                   VisualTree = rectangle,
                               },
                ContextMenu = CreateContextMenu()
            };

            ParentGrid = new Grid { IsHitTestVisible = true };
            ParentGrid.Children.Add(MoveThumb);

            // With the grid as Content, the thumb and anything later added to ParentGrid make up
            // the control's whole visual tree.
            Content = ParentGrid;
        }

        /// <summary>
        /// Creates ContextMenu.
        /// </summary>
        /// <returns> ContextMenu. </returns>
        private static ContextMenu CreateContextMenu()
        {
            // A new menu is built on every call, so each view gets its own menu and items rather
            // than sharing one instance. The two ordering items share the OrderRegions command and
            // differ only in the OrderRegionMode passed as CommandParameter. The connect,
            // disconnect and edit items take no parameter, and the two separators split the items
            // into three groups.
            var menu = new ContextMenu
                           {
                               Items =
                                   {
                                       new MenuItem
                                           {
                                               Header = SellaVan.Common.Utils.Properties.Resources.MenuBringToFront, 
                                               Command = ContextMenuContainer.OrderRegions, 
                                               CommandParameter = OrderRegionMode.BringToFront
                                           },
                                       new MenuItem
                                           {
                                               Header = SellaVan.Common.Utils.Properties.Resources.MenuSendToBack, 
                                               Command = ContextMenuContainer.OrderRegions, 
                                               CommandParameter = OrderRegionMode.SendToBack
                                           },
                                       new Separator(),
                                       new MenuItem
                                           {
                                               Header = SellaVan.Common.Utils.Properties.Resources.MenuConnectRegions, 
                                               Command = ContextMenuContainer.ConnectRegions, 
                                           },
                                       new MenuItem
                                           {
                                               Header = SellaVan.Common.Utils.Properties.Resources.MenuDisconnectRegions, 
                                               Command = ContextMenuContainer.DisconnectRegions, 
                                           },
                                       new Separator(),
                                       new MenuItem
                                           {
                                               Header = SellaVan.Common.Utils.Properties.Resources.ActionCutCaption, 
                                               Command = EditContainer.Cut, 
                                           },
                                       new MenuItem
                                           {
                                               Header = SellaVan.Common.Utils.Properties.Resources.ActionCopyCaption, 
                                               Command = EditContainer.Copy, 
                                           },
                                       new MenuItem
                                           {
                                               Header = SellaVan.Common.Utils.Properties.Resources.ActionPasteCaption, 
                                               Command = EditContainer.Paste, 
                                           },
                                   }
                           };

            return menu;
        }
    }
}
