/*
 * Declares nine empty IAction interfaces for insert-menu actions: drawing, check box, list box,
 * radio button group, text box, array, references, picture and hyperlink. They are told apart only
 * by type.
 */
using SellaVan.Common.Actions;

namespace SellaVan.Common.Actions.Interfaces.Menu.Insert
{
    public interface IInsertDrawingAction : IAction
    {
    }

    public interface IInsertCheckBoxAction : IAction
    {
    }

    public interface IInsertListBoxAction : IAction
    {
    }

    public interface IInsertRadioButtonGroupAction : IAction
    {
    }

    public interface IInsertTextBoxAction : IAction
    {
    }

    public interface IInsertArrayAction : IAction
    {
    }

    public interface IInsertReferencesAction : IAction
    {
    }

    public interface IInsertPictureAction : IAction
    {
    }

    public interface IInsertHyperlinkAction : IAction
    {
    }
}
