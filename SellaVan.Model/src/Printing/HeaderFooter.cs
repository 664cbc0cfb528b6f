/*
 * Models a header or footer as three content parts (left, center and right) plus a marker for the
 * part edited last, and notifies bindings when that marker changes. A new instance starts each
 * part with empty content. The copy constructor takes the other instance's marker and builds new
 * content objects from its three parts, passing the empty default as the second argument.
 */
using SellaVan.Common.Surface;

namespace SellaVan.Model.Printing
{
    /// <summary>
    /// A header or footer body: left, center and right contents
    /// </summary>
    public class HeaderFooter : ObservableObject, IHeaderFooter
    {
        private const string DefaultContent = "";

        private HeaderFooterContentElement activeContentElement;

        /// <summary>
        /// Constructor
        /// </summary>
        public HeaderFooter()
        {
            LeftContent = new HeaderFooterContent(DefaultContent);
            CenterContent = new HeaderFooterContent(DefaultContent);
            RightContent = new HeaderFooterContent(DefaultContent);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="other"></param>
        public HeaderFooter(IHeaderFooter other)
        {
            // The marker is assigned through the property, so a value other than the default
            // raises PropertyChanged; nothing can be subscribed yet inside the constructor.
            ActiveContentElement = other.ActiveContentElement;
            LeftContent = new HeaderFooterContent(other.LeftContent, DefaultContent);
            CenterContent = new HeaderFooterContent(other.CenterContent, DefaultContent);
            RightContent = new HeaderFooterContent(other.RightContent, DefaultContent);
        }

        /// <summary>
        /// Returns a value indicating the content edited last
        /// </summary>
        public HeaderFooterContentElement ActiveContentElement
        {
            get
            {
                return activeContentElement;
            }
            set
            {
                // The equality check keeps bindings from being notified when the same element is
                // set again.
                if (activeContentElement != value)
                {
                    activeContentElement = value;
                    RaisePropertyChanged("ActiveContentElement");
                }
            }
        }

        public IHeaderFooterContent LeftContent { get; private set; }

        public IHeaderFooterContent CenterContent { get; private set; }

        public IHeaderFooterContent RightContent { get; private set; }
    }
}
