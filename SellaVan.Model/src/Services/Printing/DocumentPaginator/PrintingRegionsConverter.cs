/*
 * Adapts copied regions for printing. Page breaks and cross cursor regions at the top level are
 * dropped. Every remaining region, including those nested in static containers, gets its printer
 * background color, may lose its reference file name, and, if it is a block, gets widened content.
 * The regions are changed in place, and the filtered list is returned for placement on the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;

namespace SellaVan.Model.Services.Printing.DocumentPaginator
{
    internal class PrintingRegionsConverter
    {
        #region Fields

        private Rect bounds;
        
        #endregion

        #region Constructors

        internal PrintingRegionsConverter(Rect bounds)
        {
            this.bounds = bounds;
        }
      
        #endregion

        #region Internal methods

        internal IEnumerable<IRegion> Convert(IEnumerable<IRegion> regions)
        {
            // Filtering applies only to this top-level list; regions nested in static containers
            // are converted but not filtered.
            List<IRegion> regionsToConvert = new List<IRegion>(
                regions.Where(region => !(region is IPageBreak) && !(region is ICrossCursorRegion)));
            ConvertRegions(regionsToConvert);
            return regionsToConvert;            
        }

        #endregion

        #region private methods

        private void ConvertRegions(IEnumerable<IRegion> regions)
        {                        
            foreach (IRegion region in regions)
            {
                ApplyPrinterColors(region);
                HideReferenceFileName(region);
                SetExportSettings(region);
                
                if(region is IStaticRegionContainer)                
                    ConvertRegions(((IStaticRegionContainer)region).Regions);                
            }            
        }

        private void ApplyPrinterColors(IRegion region)
        {
            //if it is block/reference but not part-of printing colors should be set
            if (region is IReferenceRegion)
            {
                // Region content must be a Control here, or the cast throws. A missing printer
                // color, for instance one removed through Coloring.SetColor with null, gives a
                // transparent background.
                Control regionControl = (Control)region.Content;
                Color? printerColor = Program.Instance.UI.Coloring.GetColor(
                        typeof(IReferenceRegion), ColorType.Printer);
                regionControl.Background = new SolidColorBrush(printerColor ?? Colors.Transparent);               
            }
            // A block whose parent is a reference region is left with its current background.
            if (!(region.Parent is IReferenceRegion)
                && (region is IBlockRegion))
            {
                Control regionControl = (Control)region.Content;
                Color? printerColor = Program.Instance.UI.Coloring.GetColor(
                        typeof(IBlockRegion), ColorType.Printer);
                regionControl.Background = new SolidColorBrush(printerColor ?? Colors.Transparent);                
            }
        }

        private void HideReferenceFileName(IRegion region)
        {
            // In CanvasContent these regions are the copies made for printing, so clearing
            // FileName does not touch the document's own regions.
            if (!Program.Instance.Settings.PrintReferenceFileNames)
                if (region is IReferenceRegion)
                    ((IReferenceRegion)region).FileName = null;
        }

        private void SetExportSettings(IRegion region)
        {
            if (region is IBlockRegion)
            {
                IBlockRegion block = region as IBlockRegion;
                // Example: with content bounds 800 wide, the block's content is set to 1600 wide.
                block.Content.Width = this.bounds.Width * 2;
            }
        }

        #endregion
    }
}
