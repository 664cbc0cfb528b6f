/*
 * Stateful Insert-menu contract for a hyperlink Uri with a relative flag.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.Insert
{
    using System;
    using SellaVan.Common.Menu;

    public interface IInsertHyperlinkCommand : IStatefulCommand
	{
		void Execute(Uri hyperlink, bool isRelative);
	}
}
