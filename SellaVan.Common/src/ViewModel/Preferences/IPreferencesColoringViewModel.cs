/*
 * Preferences tab for reference and block background colors, each kept as separate screen and
 * printer WPF Color values, with a tab-level OK command.
 */
using System.Windows.Input;
using System.Windows.Media;

namespace SellaVan.Common.ViewModel.Preferences
{
    public interface IPreferencesColoringViewModel
    {
        Color ReferenceBackgroundScreenColor { get; set; }

        Color ReferenceBackgroundPrinterColor { get; set; }

        Color BlockBackgroundScreenColor { get; set; }

        Color BlockBackgroundPrinterColor { get; set; }

        #region Commands

        ICommand OkCommand { get; }

        #endregion
    }
}
