/*
 * Font choice contract using WPF FontStyle and FontWeight values, with a write-only OkAction
 * callback the caller injects alongside OkCommand.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IFontViewModel
    {
        string FontFamily { get; set; }

        double FontSize { get; set; }

        FontStyle FontStyle { get; set; }

        FontWeight FontWeight { get; set; }

        Action OkAction { set; }

        ICommand OkCommand { get; }
    }
}
