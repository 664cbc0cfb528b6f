/*
 * Contract for naming one translation group under a get-only title, offering both an injected
 * OkAction and an OkCommandExecuted event.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface ITranslationGroupViewModel
    {
        string ViewTitle { get; }

        string GroupName { get; set; }

        Action OkAction { set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
