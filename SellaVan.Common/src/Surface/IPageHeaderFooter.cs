/*
 * Header and footer settings for pages: a starting page number, an option for a different first
 * page, integer header and footer offsets, three flags for frame visibility, and four header or
 * footer objects, two of them for the first page. ActiveElement picks one of them through
 * HeaderFooterElement. Through INotifyPropertyChanged, bindings can observe changes.
 */
using System.ComponentModel;

namespace SellaVan.Common.Surface
{
    public interface IPageHeaderFooter : INotifyPropertyChanged
    {
        HeaderFooterElement ActiveElement { get; set; }

        int StartPageNumber { get; set; }
        bool DifferrentFirstPage { get; set; }
        int HeaderFromTop { get; set; }
        int FooterFromBottom { get; set; }

        bool PageFrameVisible { get; set; }
        bool HeaderFrameVisible { get; set; }
        bool FooterFrameVisible { get; set; }

        IHeaderFooter Header { get; }
        IHeaderFooter Footer { get; }
        IHeaderFooter HeaderFirstPage { get; }
        IHeaderFooter FooterFirstPage { get; }
    }
}
