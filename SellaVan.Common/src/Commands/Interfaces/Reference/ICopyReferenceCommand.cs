/*
 * Contract that copies a reference to the file given as a Uri.
 */
namespace SellaVan.Common.Commands.Interfaces.Reference
{
    using System;

    public interface ICopyReferenceCommand : ICommand
	{
		void Execute(Uri fileName);
	}
}
