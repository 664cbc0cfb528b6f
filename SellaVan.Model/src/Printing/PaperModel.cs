/*
 * Describes a sheet of paper by its size, margins, paper kind code and orientation, and computes
 * the printable area from them. The parameterless constructor copies a default that is built once
 * from the System.Drawing default printer settings and cached in a static field. That default
 * falls back to an 850 by 1100 sheet with 100 margins when the driver gives no paper size or when
 * the margins leave no printable area. PrintingSize swaps width and height for landscape before
 * subtracting margins, so the area is returned as oriented on the page.
 */
using System.Drawing.Printing;
using System.Windows;
using SellaVan.Common.Surface;

namespace SellaVan.Model.Printing
{
    /// <summary>
    /// Represents a class that contains information about the printed page
    /// </summary>
    public class PaperModel : IPaperModel
    {
        /// <summary>
        /// Applied to all four sides whenever the fallback sheet is used. System.Drawing printing
        /// measures in hundredths of an inch, and these numbers are carried into the WPF Size and
        /// Thickness without conversion.
        /// </summary>
        private const int DefaultMargin = 100;
        /// <summary>
        /// Shared by every parameterless PaperModel. It is filled on the first access of
        /// DefaultPaperModel and is not rebuilt afterwards.
        /// </summary>
        private static PaperModel defaultPaperModel;

        /// <summary>
        /// PaperModel constructor with parameters
        /// </summary>
        /// <param name="paperSize">Paper size</param>
        /// <param name="margins">Paper margins</param>
        /// <param name="paperCode">Paper kind code</param>
        /// <param name="landscape">Landscape value</param>
        public PaperModel(Size paperSize, Thickness margins, int paperCode, bool landscape)
        {
            PaperSize = paperSize;
            Margins = margins;
            PaperCode = paperCode;
            Landscape = landscape;
        }

        /// <summary>
        /// PaperModel constructor
        /// </summary>
        public PaperModel()
        {
            // Copies the cached default's values. Size and Thickness are value types, so later
            // changes to this instance don't alter the cached default.
            PaperSize = new Size(DefaultPaperModel.PaperSize.Width, DefaultPaperModel.PaperSize.Height);
            Margins = DefaultPaperModel.Margins;
            PaperCode = DefaultPaperModel.PaperCode;
            Landscape = DefaultPaperModel.Landscape;
        }

        #region IPaperModel Members

        /// <summary>
        /// Paper size
        /// </summary>
        public Size PaperSize { get; set; }

        /// <summary>
        /// Paper margins
        /// </summary>
        public Thickness Margins { get; set; }

        /// <summary>
        /// Paper kind code
        /// </summary>
        public int PaperCode { get; set; }

        /// <summary>
        /// Landscape value
        /// </summary>
        public bool Landscape { get; set; }

        /// <summary>
        /// Printing size
        /// </summary>
        public Size PrintingSize
        {
            get
            {
                // Computed on every read, so it reflects the current size, margins and
                // orientation. For example, 850 by 1100 with margins of 100 gives 650 by 900 in
                // portrait and 900 by 650 in landscape.
                return new Size(GetPrintingWidth(this), GetPrintingHeight(this));
            }
        }

        #endregion

        private static PaperModel DefaultPaperModel
        {
            get
            {
                if (defaultPaperModel == null)
                {
                    PageSettings defaultPageSettings = GetDefaultPageSettings();

                    var size = new Size(defaultPageSettings.PaperSize.Width, defaultPageSettings.PaperSize.Height);
                    var margins = new Thickness { Left = defaultPageSettings.Margins.Left, Right = defaultPageSettings.Margins.Right, Top = defaultPageSettings.Margins.Top, Bottom = defaultPageSettings.Margins.Bottom };
                    var code = defaultPageSettings.PaperSize.RawKind;
                    var landscape = defaultPageSettings.Landscape;
                    defaultPaperModel = new PaperModel(size, margins, code, landscape);

                    // The check runs before any instance copies the default, so a printer default
                    // whose margins use up the whole sheet is replaced first. The printer's paper
                    // code and orientation are kept even then.
                    CoercePaperModel(defaultPaperModel);
                }

                return defaultPaperModel;
            }
        }

        private static PageSettings GetDefaultPageSettings()
        {
            PageSettings pageSettings = new PrintDocument().DefaultPageSettings;

            // Reading PaperSize serves as the probe. If it throws, the catch replaces the paper
            // size and the margins together, so the margins fit the fallback sheet.
            try
            {
                // getting exeption because pageSettings haven't PaperSize in XPS-printer driver
                var size = pageSettings.PaperSize;
            }
            catch
            { 
                pageSettings.PaperSize = CreateLetterPaperSize();
                pageSettings.Margins = new Margins(DefaultMargin, DefaultMargin, DefaultMargin, DefaultMargin);
            }

            return pageSettings;
        }

        private static PaperSize CreateLetterPaperSize()
        {
            return new PaperSize("Custom", 850, 1100);
        }

        private static void CoercePaperModel(IPaperModel paperModel)
        {
            double printingWidth = GetPrintingWidth(paperModel);
            double printingHeight = GetPrintingHeight(paperModel);

            // Example: a width of 850 with left margin 500 and right margin 400 gives -50, so the
            // size becomes 850 by 1100 and every margin becomes 100. A result of exactly zero is
            // also treated as unusable.
            if ((printingWidth <= 0.0) || (printingHeight <= 0.0))
            {
                PaperSize letterPaperSize = CreateLetterPaperSize();
                paperModel.PaperSize = new Size(letterPaperSize.Width, letterPaperSize.Height);
                paperModel.Margins = new Thickness(DefaultMargin, DefaultMargin, DefaultMargin, DefaultMargin);
            }
        }

        private static double GetPrintingWidth(IPaperModel paperModel)
        {
            // In landscape the sheet's height runs across the page, so it serves as the width;
            // GetPrintingHeight mirrors this.
            var paperSize = paperModel.Landscape ? paperModel.PaperSize.Height : paperModel.PaperSize.Width;
            var printingWidth = paperSize - paperModel.Margins.Left - paperModel.Margins.Right;
            return printingWidth;
        }
        
        private static double GetPrintingHeight(IPaperModel paperModel)
        {
            var paperSize = paperModel.Landscape ? paperModel.PaperSize.Width : paperModel.PaperSize.Height;
            var printingHeight = paperSize - paperModel.Margins.Top - paperModel.Margins.Bottom;
            return printingHeight;
        }
    }
}
