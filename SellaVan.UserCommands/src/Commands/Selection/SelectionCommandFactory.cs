using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Selection;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Selection
{
    /// <summary>
    /// Factory for selection commands.
    /// </summary>
    [Factory(typeof(ISelectionCommandFactory))]
    internal class SelectionCommandFactory : ISelectionCommandFactory
    {
        /// <summary>
        /// Gets the command for BeginSelection.
        /// </summary>
        public IBeginSelectionCommand BeginSelection
        {
            get { return new BeginSelectionCommand(); }
        }

        /// <summary>
        /// Gets the command for EndSelection.
        /// </summary>
        public IEndSelectionCommand EndSelection
        {
            get { return new EndSelectionCommand(); }
        }

        /// <summary>
        /// Gets the command for ResizeSelection.
        /// </summary>
        public IResizeSelectionCommand ResizeSelection
        {
            get { return new ResizeSelectionCommand(); }
        }        
    }
}
