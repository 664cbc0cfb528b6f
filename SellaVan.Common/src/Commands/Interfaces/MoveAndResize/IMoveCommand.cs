/*
 * Contract that moves the given regions by a WPF Vector offset.
 */
namespace SellaVan.Common.Commands.Interfaces.MoveAndResize
{
    using System.Collections.Generic;
    using System.Windows;
    using SellaVan.Common.Regions;

    public interface IMoveCommand : ICommand
	{
		void Execute(IEnumerable<IRegion> selectedValues, Vector delta);
	}
}
