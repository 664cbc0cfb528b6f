/*
 * Stateful contract that updates the properties of the text box region passed to Execute.
 */
namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Regions.MathControl;

    public interface IUpdateTextBoxPropertiesCommand : IStatefulCommand
    {
        void Execute(ITextBoxRegion textBoxRegion);
    }
}
