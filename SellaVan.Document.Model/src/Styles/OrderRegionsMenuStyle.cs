/*
 * Adds Bring to Front and Send to Back items to the top of a region's context menu each time the
 * region's content is loaded, creating the menu if there is none. The items are created once per
 * style and removed before being inserted again, so repeated Loaded events do not duplicate them.
 * A separator divides them from the other items only when the menu already holds some.
 */
namespace SellaVan.Document.Model.Styles
{
    #region Using Directives.

    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    using SellaVan.Common.Commands.Interfaces.Region;
    using SellaVan.Common.Regions;
    using SellaVan.Common.Utils.Properties;
    using SellaVan.UI.Wpf.UserCommands.Containers;

    #endregion

    ///<summary>
    /// Region Context Menu Style
    ///</summary> 
    public class OrderRegionsMenuStyle : Style
    {
        public IRegion Region { get; private set; }

        private object separator;
        private readonly List<object> addedMenuItems = new List<object>();

        /// <summary>
        /// Region Context Menu Style Constructor
        /// </summary>
        /// <param name="region">Region</param>
        public OrderRegionsMenuStyle(IRegion region)
        {
            Region = region;

            // Inserting at index 0 reverses this list, so the menu shows Bring to Front above Send
            // to Back.
            addedMenuItems.Add(new MenuItem { Header = SellaVan.Common.Utils.Properties.Resources.MenuSendToBack, Command = ContextMenuContainer.OrderRegions, CommandParameter = OrderRegionMode.SendToBack });
            addedMenuItems.Add(new MenuItem { Header = SellaVan.Common.Utils.Properties.Resources.MenuBringToFront, Command = ContextMenuContainer.OrderRegions, CommandParameter = OrderRegionMode.BringToFront });
            
            Setters.Add(new EventSetter(FrameworkElement.LoadedEvent, new RoutedEventHandler(region_Loaded)));
        }

        /// <summary>
        /// Content Property.
        /// </summary>
        private FrameworkElement Content
        {
            get { return Region.Content; }
        }

        /// <summary>
        /// Occurs when the Loaded event reaches an element.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        private void region_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the region's own content is handled; Loaded raised for any other element is
            // ignored.
            if (e.Source != Content)
            {
                return;
            }

            if (Content.ContextMenu == null)
            {
                Content.ContextMenu = new ContextMenu();
            }

            // Removing the earlier items first means the count below includes only items that came
            // from elsewhere.
            CleanMenu();
            
            if (Content.ContextMenu.Items.Count > 0)
            {
                // A new separator is created on each load; the one from the previous load has
                // already been removed by CleanMenu.
                separator = new Separator(); 
                Content.ContextMenu.Items.Insert(0, separator);
            }
            
            // Example: with Cut already in the menu, the result is Bring to Front, Send to Back, a
            // separator, then Cut.
            addedMenuItems.ForEach(item => Content.ContextMenu.Items.Insert(0, item));
        }
        
        /// <summary>
        /// Removes all menu items from context menu.
        /// </summary>
        private void CleanMenu()
        {
            addedMenuItems.ForEach(item => Content.ContextMenu.Items.Remove(item));
            
            if (separator != null)
            {
                Content.ContextMenu.Items.Remove(separator);
            }
        }
    }
}
