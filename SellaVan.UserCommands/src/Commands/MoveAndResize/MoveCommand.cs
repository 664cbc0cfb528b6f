using System.Collections.Generic;
using SellaVan.Common.Commands.Interfaces.MoveAndResize;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.MoveAndResize;
using System.Windows;
using System.Windows.Input;
using System.Linq;

namespace SellaVan.UserCommands.Commands.MoveAndResize
{
    /// <summary>
    /// Command for MoveAndResize operation on a region.
    /// </summary>
    internal class MoveCommand : IMoveCommand
    {
        /// <summary>
        /// Executes the command with a set of selected regions and the move delta.
        /// </summary>
        /// <param name="selectedValues">The selected regions.</param>
        /// <param name="delta">The move delta.</param>
        public void Execute(IEnumerable<IRegion> selectedValues, Vector delta)
        {
            // if ctrl key is pressed => copy command will be executed 
            bool isKeyPressed = Keyboard.Modifiers == ModifierKeys.Control;
            ICanvasSurface canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            //copy functionality
            if (isKeyPressed)
            {
                #region Disable code snippet copying in self

                foreach (IBlockRegion selectedRegion in selectedValues.Where(x => x is IBlockRegion))
                {
                    Point newLocationRelative = canvas.RegionManager.GetAbsoluteLocation(selectedRegion);
                    newLocationRelative.Offset(delta.X, delta.Y);

                    IRegionContainer newContainer = canvas.RootRegion.Manager.GetRegionContainerAtLocation(newLocationRelative);
                    if (ContainerExists(selectedRegion.BlockContainer, newContainer)) return;
                }

                #endregion

                Program.Instance.Documents.ActiveDocument.History.Do(new CopyAndMoveAction(canvas, selectedValues, delta));
            }
            else
            {
                Program.Instance.Documents.ActiveDocument.History.Do(new MoveAction(canvas, selectedValues, delta));
            }
        }

        /// <summary>
        /// check if selected block container is not added again in self container
        /// </summary>
        /// <param name="containerToFind">selected block container</param>
        /// <param name="container">new container</param>
        /// <returns>is already added</returns>
        private static bool ContainerExists(IRegionContainer containerToFind, IRegionModel container)
        {
            if (container == null) return false;
            if (containerToFind == container) return true;

            return ContainerExists(containerToFind, container.Parent);
        }
    }
}
