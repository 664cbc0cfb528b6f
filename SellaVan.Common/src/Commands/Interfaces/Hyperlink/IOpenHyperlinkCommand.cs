/*
 * Contract that opens the given hyperlink Uri; it takes nothing else.
 */
using System;

namespace SellaVan.Common.Commands.Interfaces.Hyperlink
{
    public interface IOpenHyperlinkCommand : ICommand
    {
        void Execute(Uri uri);
    }
}
