/*
 * Creates paper models, either with defaults or from an explicit size, margins, paper code and
 * landscape flag, and creates page header and footer settings, either with defaults or from
 * another instance.
 */
using SellaVan.Common.Factories;
using System.Windows;

namespace SellaVan.Common.Surface
{
    public interface IPrintingFactory : IFactory
    {

        IPaperModel PaperModel();
        IPaperModel PaperModel(Size paperSize, Thickness margins, int paperCode, bool landscape);

        IPageHeaderFooter PageHeaderFooter();
        IPageHeaderFooter PageHeaderFooter(IPageHeaderFooter other);


    }
}
