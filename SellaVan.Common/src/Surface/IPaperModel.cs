using System.Windows;

namespace SellaVan.Common.Surface
{
    /// <summary>
    /// This interface specifies methods for the class that contains information about
    /// the publication multipage document paper model.
    /// </summary>
    public interface IPaperModel
    {
        Size PaperSize { get; set; }
        Thickness Margins { get; set; }
        int PaperCode { get; set; }
        bool Landscape { get; set; }
        Size PrintingSize { get; }
    }
}
