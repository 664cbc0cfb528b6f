/*
 * Contract that inserts a reference to a block in a file, with a relative flag.
 */
namespace SellaVan.Common.Commands.Interfaces.Reference
{
    using System;

    public interface IInsertReferenceCommand : ICommand
	{
		void Execute(Uri fileName, string blockId, bool isRelative);
	}
}
