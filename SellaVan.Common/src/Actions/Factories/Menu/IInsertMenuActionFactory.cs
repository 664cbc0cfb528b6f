/*
 * Declares the factory for Insert menu actions. Each method except InsertHyperlink takes no
 * arguments and returns an action typed for the element it inserts.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using System;

namespace SellaVan.Common.Actions.Factories.Menu
{
    public interface IInsertMenuActionFactory : IActionFactory
    {
        IInsertDrawingAction InsertDrawing();

        IInsertCheckBoxAction InsertCheckBox();

        IInsertListBoxAction InsertListBox();

        IInsertRadioButtonGroupAction InsertRadioButtonGroup();

        IInsertTextBoxAction InsertTextBox();

        IInsertArrayAction InsertArray();

        IInsertReferencesAction InsertReferences();

        IInsertPictureAction InsertPicture();

        /// <summary>
        /// Takes the target Uri and a flag telling whether that Uri is relative.
        /// </summary>
        IInsertHyperlinkAction InsertHyperlink(
            Uri hyperlink,
                              bool isRelative);
    }
}
