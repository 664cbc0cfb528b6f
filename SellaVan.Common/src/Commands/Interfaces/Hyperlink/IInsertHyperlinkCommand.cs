/*
 * Contract that inserts a hyperlink to a Uri, with a flag marking it as relative.
 */
namespace SellaVan.Common.Commands.Interfaces.Hyperlink
{
    using System;

    public interface IInsertHyperlinkCommand : ICommand
	{
		void Execute(Uri fileName, bool isRelative);
	}
}
