/*
 * Contract that places the cross cursor at a given WPF Point.
 */
namespace SellaVan.Common.Commands.Interfaces.CrossCursor
{
    using System.Windows;

	public interface ICrossCursorSetLocationCommand : ICommand
	{
		void Execute(Point point);
	}
}
