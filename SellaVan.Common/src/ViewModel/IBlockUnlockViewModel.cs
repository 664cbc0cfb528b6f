/*
 * Contract for an unlock dialog: a settable password and expand choice, a get-only
 * IsEnabledExpandBlock flag, OK and error events, and a ClearError method.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IBlockUnlockViewModel
    {
        string Password { get; set; }

        bool ExpandBlock { get; set; }

        bool IsEnabledExpandBlock { get; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;

        event EventHandler ErrorPassword;

        void ClearError();
    }
}
