/*
 * Contract for editing a block's name and its expand and timestamp flags, with one OK command and
 * a matching event declared beside it.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IBlockPropertiesViewModel
    {
        string BlockName { get; set; }

        bool AllowExpand { get; set; }

        bool ShowTimeStamp { get; set; }
        
        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
