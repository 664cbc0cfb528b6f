/*
 * Hyperlink dialog contract with a link name, two separate relative and absolute path flags, open,
 * remove and insert commands, and a single LinkCommandExecuted event.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IHyperlinkViewModel
    {
        string UriName { get; set; }

        bool IsPathRelative { get; set; }

        bool IsPathAbsolute { get; set; }

        ICommand OpenFileCommand { get; }

        ICommand RemoveLinkCommand { get; }

        ICommand InsertLinkCommand { get; }

        event EventHandler LinkCommandExecuted;
    }
}
