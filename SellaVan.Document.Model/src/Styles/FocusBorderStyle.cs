namespace SellaVan.Document.Model.Styles
{
    using System.Linq;
    using System.Windows;

    using SellaVan.Common.Regions;
    using SellaVan.Common.Surface;
    using SellaVan.Common.Utils;

    /// <summary>
    /// Focus Border Style Class.
    /// </summary>
    public class FocusBorderStyle : Style
    {
        /// <summary>
        /// Gets Region.
        /// </summary>
        public IRegion Region { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FocusBorderStyle"/> class.
        /// </summary>
        /// <param name="region_">Region.</param>
        public FocusBorderStyle(IRegion region_)
        {
            Region = region_;
            // Region views built on UserControl (image, drawing, page break, ...) take no focus by default;
            // containers that give the focus to their children stay so.
            if (!(region_ is IGiveFocusToChild))
            {
                Setters.Add(new Setter(UIElement.FocusableProperty, true));
            }
            Setters.Add(new EventSetter(UIElement.GotFocusEvent, new RoutedEventHandler(region_GotFocus)));
        }

        private void region_GotFocus(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource == Region.Content || IsChildRegion(e.OriginalSource))
            {
                var manager = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).Selection.SelectionBoundsManager;
                manager.ClearSelection();
                manager.ActivateRegion(Region);
            }
        }

        /// <summary>
        /// Determines whether the given object is child region view.
        /// </summary>
        /// <param name="regionView_">Object.</param>
        /// <returns>If the specified object is child region views.</returns>
        private bool IsChildRegion(object regionView_)
        {
            if (!(Region is IStaticRegionContainer))
            {
                return false;
            }

            var container = (IStaticRegionContainer)Region;
            return container.Regions.Any(childRegion => childRegion.Content == regionView_);
        }
    }
}
