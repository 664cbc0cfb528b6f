/*
 * Factory contract for selection: BeginSelection and ResizeSelection each execute with a Point,
 * while EndSelection executes with no arguments.
 */
namespace SellaVan.Common.Commands.Factories
{
    using SellaVan.Common.Commands.Interfaces.Selection;
    using SellaVan.Common.Factories;

	public interface ISelectionCommandFactory : ICommandFactory, IFactory
	{
		IBeginSelectionCommand BeginSelection { get; }
		IEndSelectionCommand EndSelection { get; }
		IResizeSelectionCommand ResizeSelection { get; }
	}
}
