/*
 * Declares the context-menu action types as empty interfaces, each adding no members to its base,
 * so they differ only by type. All of them derive from IAction except the region connect and
 * disconnect actions, which derive from IUndoableAction instead.
 */
using SellaVan.Common.Actions;

namespace SellaVan.Common.Actions.Interfaces.Menu.Context
{
    public interface IUpdateDrawingPropertiesAction : IAction
    {
    }

    public interface IUpdateCheckBoxPropertiesAction : IAction
    {
    }

    public interface IUpdateListBoxPropertiesAction : IAction
    {
    }

    public interface IUpdateRadioButtonGroupPropertiesAction : IAction
    {
    }

    public interface IUpdateTextBoxPropertiesAction : IAction
    {
    }

    public interface IShowBlockLockViewAction : IAction
    {
    }

    public interface IShowBlockUnlockViewAction : IAction
    {
    }

    public interface IShowBlockPropertiesViewAction : IAction
    {
    }

    public interface IInsertLinesDialogAction : IAction
    {
    }

    public interface IDeleteLinesDialogAction : IAction
    {
    }

    public interface IUpdateReferencesAction : IAction
    {
    }

    public interface IShowFormatNumberAction : IAction
    {
    }

    public interface IConnectRegionsAction : IUndoableAction
    {
    }

    public interface IDisconnectRegionsAction : IUndoableAction
    {
    }
}
