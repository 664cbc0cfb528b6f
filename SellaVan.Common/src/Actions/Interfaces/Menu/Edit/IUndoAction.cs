/*
 * Declares the undo menu action as an IAction with no members.
 */
namespace SellaVan.Common.Actions.Interfaces.Menu.Edit
{
    public interface IUndoAction : IAction
    {
    }
}
