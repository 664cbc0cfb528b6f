/*
 * Holds one page's header and footer settings: a start page number, header and footer offsets, a
 * different-first-page switch, three frame visibility flags, the active element, and four
 * header/footer bodies. Scalar properties raise property-change notifications through
 * ObservableObject so bound views can refresh. The boolean setters and the ActiveElement setter
 * notify only on an actual change, while the three integer setters notify on every assignment.
 * Integer settings and the four bodies are filled in on first read, so a new instance reports
 * defaults without any set-up call. The copy constructor builds a separate instance from any
 * IPageHeaderFooter.
 */
using SellaVan.Common.Surface;
using HeaderFooterElement = SellaVan.Common.Surface.HeaderFooterElement;

namespace SellaVan.Model.Printing
{
    /// <summary>
    /// Page headers and footers settings
    /// </summary>
    public class PageHeaderFooter : ObservableObject, IPageHeaderFooter
    {
        /// <summary>
        /// These defaults are written into the nullable backing fields the first time the matching
        /// getter runs. After that the stored value is returned and these constants are not read
        /// again.
        /// </summary>
        private const int DefaultStartPageNumber = 1;
        private const int DefaultHeaderFromTop = 10;
        private const int DefaultFooterFromBottom = 10;

        private HeaderFooterElement activeElement;
        /// <summary>
        /// Nullable so an unset value can be told apart from a stored one; null means the getter
        /// will store and return the default.
        /// </summary>
        private int? startPageNumber;
        private bool differrentFirstPage;
        private int? headerFromTop;
        private int? footerFromBottom;
        private bool pageFrameVisible;
        private bool headerFrameVisible;
        private bool footerFrameVisible;
        /// <summary>
        /// The bodies start null and are created by their getters on first read, so callers never
        /// receive null. If a caller assigns null, the next read replaces it with a new empty
        /// HeaderFooter.
        /// </summary>
        private IHeaderFooter header;
        private IHeaderFooter footer;
        private IHeaderFooter headerFirstPage;
        private IHeaderFooter footerFirstPage;

        /// <summary>
        /// Constructor
        /// </summary>
        public PageHeaderFooter()
        {
            // Every instance, including copies, starts with the header as the active element. The
            // copy constructor does not take ActiveElement from the source.
            ActiveElement = HeaderFooterElement.Header;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="other"></param>
        public PageHeaderFooter(IPageHeaderFooter other)
            : this()
        {
            // Reading the source's integer properties returns the defaults when they are unset, so
            // the copy stores concrete values rather than nulls. When the source is a
            // PageHeaderFooter, these reads also store the defaults in the source itself.
            StartPageNumber = other.StartPageNumber;
            DifferrentFirstPage = other.DifferrentFirstPage;
            HeaderFromTop = other.HeaderFromTop;
            FooterFromBottom = other.FooterFromBottom;
            PageFrameVisible = other.PageFrameVisible;
            HeaderFrameVisible = other.HeaderFrameVisible;
            FooterFrameVisible = other.FooterFrameVisible;
            // Each body is passed to a new HeaderFooter instead of being assigned directly, so
            // this instance holds body objects distinct from the source's. A PageHeaderFooter
            // source creates empty bodies on these reads if it had none.
            Header = new HeaderFooter(other.Header);
            Footer = new HeaderFooter(other.Footer);
            HeaderFirstPage = new HeaderFooter(other.HeaderFirstPage);
            FooterFirstPage = new HeaderFooter(other.FooterFirstPage);
        }

        /// <summary>
        /// Returns a value indicating active element (header/footer)
        /// </summary>
        public HeaderFooterElement ActiveElement
        {
            get
            {
                return activeElement;
            }
            set
            {
                // Assigning the current value is ignored, so listeners get no redundant
                // notification; the boolean setters below follow the same rule.
                if (activeElement != value)
                {
                    activeElement = value;
                    RaisePropertyChanged("ActiveElement");
                }
            }
        }
        
        /// <summary>
        /// Return page start number
        /// </summary>
        public int StartPageNumber
        {
            get
            {
                // The first read stores the default. For example, a new instance reports 1, and
                // from then on startPageNumber holds 1.
                if (!startPageNumber.HasValue)
                {
                    startPageNumber = DefaultStartPageNumber;
                }
                
                return startPageNumber.Value;
            }
            set 
            {
                // There is no equality check here, so assigning the same number still raises a
                // StartPageNumber change.
                startPageNumber = value;
                RaisePropertyChanged("StartPageNumber");
            }
        }

        /// <summary>
        /// Different firstpage headers/footers value
        /// </summary>
        public bool DifferrentFirstPage
        {
            get
            {
                return differrentFirstPage;
            }
            set
            {
                if (differrentFirstPage != value)
                {
                    differrentFirstPage = value;
                    RaisePropertyChanged("DifferrentFirstPage");
                }
            }
        }
        
        /// <summary>
        /// Header start position frome top value
        /// </summary>
        public int HeaderFromTop 
        {
            get
            {
                // This uses the same first-read default as StartPageNumber, and FooterFromBottom
                // does the same with its own constant.
                if (!headerFromTop.HasValue)
                {
                    headerFromTop = DefaultHeaderFromTop;
                }

                return headerFromTop.Value;
            }
            set
            {
                headerFromTop = value;
                RaisePropertyChanged("HeaderFromTop");
            }
        }

        /// <summary>
        /// Footer position from bottom value
        /// </summary>
        public int FooterFromBottom
        {
            get
            {
                if (!footerFromBottom.HasValue)
                {
                    footerFromBottom = DefaultFooterFromBottom;
                }

                return footerFromBottom.Value;
            }
            set 
            {
                footerFromBottom = value;
                RaisePropertyChanged("FooterFromBottom");
            }
        }
 
        /// <summary>
        /// PageFrame visible value
        /// </summary>
        public bool PageFrameVisible
        {
            get
            {
                return pageFrameVisible;
            }
            set 
            {
                if (pageFrameVisible != value)
                {
                    pageFrameVisible = value;
                    RaisePropertyChanged("PageFrameVisible");
                }
            }
        }

        /// <summary>
        /// Header frame visible value
        /// </summary>
        public bool HeaderFrameVisible
        {
            get
            {
                return headerFrameVisible;
            }
            set
            {
                if (headerFrameVisible != value)
                {
                    headerFrameVisible = value;
                    RaisePropertyChanged("HeaderFrameVisible");
                }
            }
        }
 
        /// <summary>
        /// Footer frame visible value
        /// </summary>
        public bool FooterFrameVisible
        {
            get
            {
                return footerFrameVisible;
            }
            set 
            {
                if (footerFrameVisible != value)
                {
                    footerFrameVisible = value;
                    RaisePropertyChanged("FooterFrameVisible");
                }
            }
        }

        /// <summary>
        /// Returns a value indicating header body
        /// </summary>
        public IHeaderFooter Header
        {
            get
            {
                if (header == null)
                {
                    header = new HeaderFooter();
                }
                
                return header;
            }
            set
            {
                // Stores the given reference as is, without a change notification. A null stored
                // here is replaced by a new empty body on the next read.
                header = value;
            }
        }

        /// <summary>
        /// Returns footer body
        /// </summary>
        public IHeaderFooter Footer
        {
            get
            {
                if (footer == null)
                {
                    footer = new HeaderFooter();
                }
                
                return footer;
            }
            set
            {
                footer = value;
            }
        }
        
        /// <summary>
        /// Returns a value indicating header firstpage body
        /// </summary>
        public IHeaderFooter HeaderFirstPage
        {
            get
            {
                if (headerFirstPage == null)
                {
                    headerFirstPage = new HeaderFooter();
                }
                
                return headerFirstPage;
            }
            set 
            {
                headerFirstPage = value;
            }
        }

        /// <summary>
        /// Returns a value indicating footer firstpage body
        /// </summary>
        public IHeaderFooter FooterFirstPage
        {
            get
            {
                if (footerFirstPage == null)
                {
                    footerFirstPage = new HeaderFooter();
                }

                return footerFirstPage;
            }
            set 
            {
                footerFirstPage = value;
            }
        }
    }
}
