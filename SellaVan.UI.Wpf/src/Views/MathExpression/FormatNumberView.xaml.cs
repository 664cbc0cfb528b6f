/*
 * Number format dialog whose list offers each NumberFormatNames format once. On each selection
 * change, the code-behind reads the chosen format back from the view model to show or hide option
 * controls. The window closes when the view model raises OkCommandExecuted.
 */
using SellaVan.Common.Constants;
using SellaVan.Common.ViewModel.MathExpression;
using DevExpress.Xpf.Core;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.MathExpression
{
    /// <summary>
    /// Interaction logic for FormatNumberView.xaml
    /// </summary>
    public partial class FormatNumberView : DXWindow
    {
        private readonly IFormatNumberViewModel viewModel;
        public FormatNumberView(IFormatNumberViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.InitializeComponent();
            // One name a format (the aliases share their values), the name the converter shows,
            // set before the binding selects the region's format.
            this.listItems.ItemsSource = Enum.GetValues(typeof(NumberFormatNames)).Cast<NumberFormatNames>().Distinct().Select(format => format.ToString()).ToArray();
            this.DataContext = viewModel;
            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };
        }

        private void listItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reads viewModel.NumberFormat rather than the list, so it relies on a binding having
            // already stored the new selection before this handler runs. For example, picking
            // Float shows the exponent option and Fixed-style formats hide it.
            this.chkShowExponentsAsE.Visibility = this.viewModel.NumberFormat == NumberFormatNames.Float || this.viewModel.NumberFormat == NumberFormatNames.Complex ? Visibility.Visible : Visibility.Collapsed;
            // Rational collapses the whole options panel, which hides the exponent check box too,
            // whatever the line above decided.
            this.pnlOptions.Visibility = this.viewModel.NumberFormat == NumberFormatNames.Rational ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
