/*
 * Yes/no dialog contract: Backup is settable, Result is get-only, and YesCommand has a matching
 * event.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IVersioningDialogViewModel
    {
        ICommand YesCommand { get; }

        bool Backup { get; set; }

        bool Result { get; }

        event EventHandler YesCommandExecuted;
    }
}
