using System.Windows;
using SellaVan.Common.Factories;
using SellaVan.Common.Surface;

namespace SellaVan.Model.Printing
{
    /// <summary>
    /// Represents a class that creates app printing objects 
    /// </summary>
    [Factory(typeof(IPrintingFactory))]
    public class PrintingFactory : IPrintingFactory
    {
        #region IPrintingFactory Members

        /// <summary>
        /// Creates a PaperModel object
        /// </summary>
        /// <returns>PaperModel object</returns>
        public IPaperModel PaperModel()
        {
            return new PaperModel();
        }

        /// <summary>
        /// Creates a PaperModel object
        /// </summary>
        /// <param name="paperSize">Paper size</param>
        /// <param name="margins">Paper margins</param>
        /// <param name="paperCode">Paper kind code</param>
        /// <param name="landscape">Landscape value</param>
        /// <returns>PaperModel object</returns>
        public IPaperModel PaperModel(Size paperSize, Thickness margins, int paperCode, bool landscape)
        {
            return new PaperModel(paperSize, margins, paperCode, landscape);
        }

        /// <summary>
        /// Creates a PageHeaderFooter object
        /// </summary>
        /// <returns>PageHeaderFooter object</returns>
        public IPageHeaderFooter PageHeaderFooter()
        {
            return new PageHeaderFooter();
        }

        /// <summary>
        /// Creates a PageHeaderFooter object
        /// </summary>
        /// <param name="other">Source PageHeaderFooter</param>
        /// <returns>PageHeaderFooter object</returns>
        public IPageHeaderFooter PageHeaderFooter(IPageHeaderFooter other)
        {
            return new PageHeaderFooter(other);
        }

        #endregion
    }
}
