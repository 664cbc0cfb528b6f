/*
 * Declares a save action that exposes whether saving was cancelled, like ISaveAsDocumentsAction.
 */
namespace SellaVan.Common.Actions.Interfaces.Menu.File
{
    public interface ISaveDocumentsAction : IAction
    {
        bool Cancelled { get; }
    }
}
