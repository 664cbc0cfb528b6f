/*
 * Declares a Save As action whose Cancelled flag tells whether saving was cancelled.
 */
namespace SellaVan.Common.Actions.Interfaces.Menu.File
{
    public interface ISaveAsDocumentsAction : IAction
    {
        bool Cancelled { get; }
    }
}
