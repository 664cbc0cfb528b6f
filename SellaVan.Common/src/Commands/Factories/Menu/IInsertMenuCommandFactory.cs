/*
 * Factory contract for the Insert menu, which returns nine stateful commands from parameterless
 * methods. All but the hyperlink command execute without arguments. The IInsertHyperlinkCommand
 * here is the Menu.Insert one, taking a Uri and a relative flag, not the Hyperlink-namespace
 * interface of the same name.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Menu.Insert;
using SellaVan.Common.Factories;

namespace SellaVan.Common.Commands.Factories.Menu
{
    public interface IInsertMenuCommandFactory : ICommandFactory, IFactory
    {
        IInsertDrawingCommand InsertDrawing();
        IInsertCheckBoxCommand InsertCheckBox();
        IInsertListBoxCommand InsertListBox();
        IInsertRadioButtonGroupCommand InsertRadioButtonGroup();
        IInsertTextBoxCommand InsertTextBox();
        IInsertArrayCommand InsertArray();
        IInsertReferencesCommand InsertReferences();
        IInsertPictureCommand InsertPicture();
        IInsertHyperlinkCommand InsertHyperlink();
    }
}
