/*
 * Lets a view model drive the Windows Forms page setup dialog. The element's dependency properties
 * are bound to the view model set as DataContext: two-way for paper size, margins, paper code and
 * orientation, and one-way for the OK command. ShowDialog builds System.Drawing PageSettings from
 * the current values and shows the dialog. On OK it writes the chosen values back through the
 * properties, which pushes them into the view model before OkCommand runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

using SellaVan.Common.Permissions;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

using PageSettings = System.Drawing.Printing.PageSettings;

namespace SellaVan.UI.Wpf.Views.Dialogs
{
    public class PageSetupDialogView : FrameworkElement
    {
        public Size PaperSize
        {
            get { return (Size)GetValue(PaperSizeProperty); }
            set { SetValue(PaperSizeProperty, value); }
        }

        public Thickness Margins
        {
            get { return (Thickness)GetValue(MarginsProperty); }
            set { SetValue(MarginsProperty, value); }
        }

        public int PaperCode
        {
            get { return (int)GetValue(PaperCodeProperty); }
            set { SetValue(PaperCodeProperty, value); }
        }

        public bool Landscape
        {
            get { return (bool)GetValue(LandscapeProperty); }
            set { SetValue(LandscapeProperty, value); }
        }

        public ICommand OkCommand
        {
            get { return (ICommand)GetValue(OkCommandProperty); }
            set { SetValue(OkCommandProperty, value); }
        }        

        /// <summary>
        /// These are registered under names ending in "Property"; the constructor binds through the
        /// fields themselves, so that name is not looked up there.
        /// </summary>
        public static readonly DependencyProperty PaperSizeProperty =
            DependencyProperty.Register("PaperSizeProperty", typeof(Size), typeof(PageSetupDialogView));

        public static readonly DependencyProperty MarginsProperty =
            DependencyProperty.Register("MarginsProperty", typeof(Thickness), typeof(PageSetupDialogView));

        public static readonly DependencyProperty PaperCodeProperty =
            DependencyProperty.Register("PaperCodeProperty", typeof(int), typeof(PageSetupDialogView), new PropertyMetadata(0));

        public static readonly DependencyProperty LandscapeProperty =
            DependencyProperty.Register("LandscapeProperty", typeof(bool), typeof(PageSetupDialogView), new PropertyMetadata(false));
        
        public static readonly DependencyProperty OkCommandProperty =
            DependencyProperty.Register("OkCommandProperty", typeof(ICommand), typeof(PageSetupDialogView));

        public PageSetupDialogView(IPageSetupViewModel viewModel)
        {
            DataContext = viewModel;
            
            SetBinding(PaperSizeProperty, new Binding("PaperSize") { Mode = BindingMode.TwoWay });
            SetBinding(MarginsProperty, new Binding("Margins") { Mode = BindingMode.TwoWay });

            SetBinding(PaperCodeProperty, new Binding("PaperCode") { Mode = BindingMode.TwoWay });
            SetBinding(LandscapeProperty, new Binding("Landscape") { Mode = BindingMode.TwoWay });

            SetBinding(OkCommandProperty, new Binding("OkCommand") { Mode = BindingMode.OneWay });
        }

        public void ShowDialog()
        {
            var printerSettings = new PrinterSettings();
            // Convert.ToInt32 rounds halves to even, so 12.5 gives 12 and 13.5 gives 14.
            // System.Drawing Margins takes left, right, top, bottom, unlike Thickness, which takes
            // left, top, right, bottom.
            var pageSettings = new PageSettings
            {
                PaperSize = GetPaperSize(printerSettings.PaperSizes, PaperCode), 
                Margins = new System.Drawing.Printing.Margins(Convert.ToInt32(Margins.Left), Convert.ToInt32(Margins.Right), Convert.ToInt32(Margins.Top), Convert.ToInt32(Margins.Bottom)), 
                Landscape = Landscape
            };

            // EnableMetric makes the dialog convert margins between the millimetres it shows on
            // metric systems and the hundredths of an inch that PageSettings holds.
            System.Windows.Forms.PageSetupDialog dialog = new System.Windows.Forms.PageSetupDialog()
            {
                PrinterSettings = printerSettings,
                PageSettings = pageSettings,
                EnableMetric = true
            };

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // System.Drawing paper sizes are in hundredths of an inch and are copied
                // unchanged, so A4 gives about 827 by 1169.
                PaperSize = new Size(dialog.PageSettings.PaperSize.Width, dialog.PageSettings.PaperSize.Height);
                Margins = new Thickness(dialog.PageSettings.Margins.Left, dialog.PageSettings.Margins.Top, dialog.PageSettings.Margins.Right, dialog.PageSettings.Margins.Bottom);
                // RawKind is stored so the next ShowDialog can pick the same entry from the
                // printer's paper list.
                PaperCode = dialog.PageSettings.PaperSize.RawKind;
                Landscape = dialog.PageSettings.Landscape;

                // Runs after all four properties are set, so the view model already holds the new
                // values.
                OkCommand.Execute(null);
            }
        }

        /// <summary>
        /// Returns the printer's paper size whose RawKind equals the stored code. It returns null
        /// when none matches or when the match is a custom size.
        /// </summary>
        private static PaperSize GetPaperSize(IEnumerable paperSizeCollection, int rawKind)
        {
            PaperSize paperSize = paperSizeCollection.OfType<PaperSize>().FirstOrDefault(ps => ps.RawKind == rawKind);
            if (paperSize == null || paperSize.Kind == PaperKind.Custom)
                return null;
            return paperSize;
        }
    }
}
