/*
 * Contract that repoints an existing reference region to a file Uri, block id and relative flag.
 */
namespace SellaVan.Common.Commands.Interfaces.Reference
{
    using System;
    using SellaVan.Common.Regions.Reference;

    public interface IUpdateReferenceCommand : ICommand
	{
		void Execute(IReferenceRegion reference, Uri fileName, string blockId, bool isRelative);
	}
}
