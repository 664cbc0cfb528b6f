using System.Windows;

namespace SellaVan.Common.Commands.Interfaces.Selection
{
    /// <summary>
    /// Contract that resizes the current selection to a given WPF Point.
    /// </summary>
    public interface IResizeSelectionCommand : ICommand
	{
		void Execute(Point point);
	}
}
