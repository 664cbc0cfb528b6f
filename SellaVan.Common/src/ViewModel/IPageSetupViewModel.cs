/*
 * Page setup contract using WPF Size for paper and Thickness for margins, plus an int paper code,
 * a landscape flag and an injected OkAction callback.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IPageSetupViewModel
    {
        Size PaperSize { get; set; }

        Thickness Margins { get; set; }

        int PaperCode { get; set; }

        bool Landscape { get; set; }

        Action OkAction { set; }

        ICommand OkCommand { get; }
    }
}
