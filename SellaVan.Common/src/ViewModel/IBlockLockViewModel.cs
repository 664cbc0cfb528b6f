/*
 * Contract for a block lock dialog holding a password, its confirmation and three block display
 * flags. IsEnabledPasswordConfirm is get-only and CheckEnabledPasswordConfirm takes a candidate
 * password, with OK and error events.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IBlockLockViewModel
    {
        string Password { get; set; }

        string PasswordConfirm { get; set; }

        bool IsEnabledPasswordConfirm { get; }

        bool CollapseBlock { get; set; }

        bool AllowExpand { get; set; }

        bool ShowTimeStamp { get; set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;

        event EventHandler ErrorPasswordConfirm;

        void CheckEnabledPasswordConfirm(string password);
    }
}
