/*
 * Sets up one header or footer tab with three rich-text boxes (left, centre and right) and a font
 * command for the format bar. Each box's GotFocus handler records in the view model which box was
 * used last, and ActiveControl maps that back to a RichTextBox. The font command reads the current
 * formatting of that box's selection into a font view model, shows the font dialog, and applies
 * the chosen values only when the dialog's OK action runs. BringDocumentToSource lets the owning
 * window push all three edited documents back to their bindings before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;


using SellaVan.Common;
using SellaVan.Common.Surface;
using SellaVan.Common.ViewModel;


using FontFamily = System.Windows.Media.FontFamily;
using Control = System.Windows.Controls.Control;
using FontSizeConverter = SellaVan.Common.Utils.Font.FontSizeConverter;

using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Font;
using SellaVan.Model;

namespace SellaVan.UI.Wpf.Views.HeaderFooter
{
    /// <summary>
    /// Interaction logic for HeaderFooterTabView.xaml
    /// </summary>
    public partial class HeaderFooterTabView
    {
        private IHeaderFooter viewModel;
        private IHeaderFooter ViewModel
        {
            // Reads DataContext once on first use and keeps the cast result, so a later
            // DataContext change is not picked up.
            get { return viewModel ?? (viewModel = (IHeaderFooter)DataContext); }
        }

        /// <summary>
        /// Gets the RichTextBox control, which is currenty active (focused).
        /// </summary>
        public RichTextBox ActiveControl
        {
            get
            {
                // The value is set only by the GotFocus handlers in the constructor, so it names
                // the box focused most recently; any other value throws.
                switch (ViewModel.ActiveContentElement)
                {
                    case HeaderFooterContentElement.LeftContent:
                        return leftControl.richTextBox;
                    case HeaderFooterContentElement.CenterContent:
                        return centerControl.richTextBox;
                    case HeaderFooterContentElement.RightContent:
                        return rightControl.richTextBox;
                    default:
                        throw new ArgumentOutOfRangeException("HeaderFooterTabView.ViewModel.ActiveContentElement");
                }
            }
        }

        public ICommand FontCommand { get; private set; }

        public HeaderFooterTabView()
        {
            // Set before InitializeComponent because the property raises no change notification.
            // The ElementName binding in the XAML must already find a command when it is first
            // evaluated.
            FontCommand = new RelayCommand(OpenFontDialogAction);
            InitializeComponent();
            leftControl.GotFocus += delegate { ViewModel.ActiveContentElement = HeaderFooterContentElement.LeftContent; };
            centerControl.GotFocus += delegate { ViewModel.ActiveContentElement = HeaderFooterContentElement.CenterContent; };
            rightControl.GotFocus += delegate { ViewModel.ActiveContentElement = HeaderFooterContentElement.RightContent; };
        }

        public void BringDocumentToSource()
        {
            leftControl.BringDocumentToSource();
            centerControl.BringDocumentToSource();
            rightControl.BringDocumentToSource();
        }

        private void OpenFontDialogAction()
        {
            var fontViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetFont();
            // A non-empty selection is copied into a separate TextRange so the span stays fixed
            // even if the selection moves while the dialog is open. An empty selection is used as
            // it is.
            var range = ActiveControl.Selection.IsEmpty ? ActiveControl.Selection : new TextRange(ActiveControl.Selection.Start, ActiveControl.Selection.End);

            // GetPropertyValue returns DependencyProperty.UnsetValue when the range mixes values.
            // In that case, and for null, each property falls back to the control's own font
            // setting.
            object fontFamilyValue = range.GetPropertyValue(Control.FontFamilyProperty);
            fontViewModel.FontFamily = fontFamilyValue != null && fontFamilyValue != DependencyProperty.UnsetValue ? ((FontFamily)fontFamilyValue).Source : ActiveControl.FontFamily.Source;

            object fontSize = range.GetPropertyValue(Control.FontSizeProperty);
            fontViewModel.FontSize = FontSizeConverter.ConvertFontSizeToWinFormsFormat(fontSize != null && fontSize != DependencyProperty.UnsetValue ? (double)fontSize : ActiveControl.FontSize);

            object fontStyle = range.GetPropertyValue(Control.FontStyleProperty);
            fontViewModel.FontStyle = fontStyle != null && fontStyle != DependencyProperty.UnsetValue ? (System.Windows.FontStyle)fontStyle : ActiveControl.FontStyle;

            object fontWeight = range.GetPropertyValue(Control.FontWeightProperty);
            fontViewModel.FontWeight = fontWeight != null && fontWeight != DependencyProperty.UnsetValue ? (FontWeight)fontWeight : ActiveControl.FontWeight;

            // attach function, which will be preformed when user click on OK button
            fontViewModel.OkAction = () =>
                {
                    // The captured range is formatted only if the dialog calls OkAction;
                    // cancelling leaves the text unchanged.
                    range.ApplyPropertyValue(Control.FontFamilyProperty, new FontFamily(fontViewModel.FontFamily));
                    range.ApplyPropertyValue(Control.FontSizeProperty, FontSizeConverter.ConvertFontSizeToWpfFormat(fontViewModel.FontSize));
                    range.ApplyPropertyValue(Control.FontStyleProperty, fontViewModel.FontStyle);
                    range.ApplyPropertyValue(Control.FontWeightProperty, fontViewModel.FontWeight);
                };

            Program.Instance.UI.Dialogs.ShowFontDialog(fontViewModel);
        }
    }
}
