using SellaVan.Common.Actions;

namespace SellaVan.UserActions.Actions.MathControl
{
    /// <summary>
    /// Undoable action setting the properties of a math control.
    /// </summary>
    public interface ISetControlProperties : IUndoableAction
    {
    }
}
