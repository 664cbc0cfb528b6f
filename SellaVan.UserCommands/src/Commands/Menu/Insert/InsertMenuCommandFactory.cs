/*
 * Registered under IInsertMenuCommandFactory. Each method returns a new Insert menu command on
 * every call. InsertHyperlinkCommand also resolves this same factory when it runs, so a call
 * through it creates another hyperlink command instance.
 */
namespace SellaVan.UserCommands.Commands.Menu.Insert
{
    using SellaVan.Common.Commands.Factories.Menu;
    using SellaVan.Common.Commands.Interfaces.Menu.Insert;
    using SellaVan.Common.Factories;

    [FactoryAttribute(typeof(IInsertMenuCommandFactory))]
    class InsertMenuCommandFactory : IInsertMenuCommandFactory
    {
        public IInsertDrawingCommand InsertDrawing() { return new InsertDrawingCommand(); }
        public IInsertCheckBoxCommand InsertCheckBox() { return new InsertCheckBoxCommand(); }
        public IInsertListBoxCommand InsertListBox() { return new InsertListBoxCommand(); }
        public IInsertRadioButtonGroupCommand InsertRadioButtonGroup() { return new InsertRadioButtonGroupCommand(); }
        public IInsertTextBoxCommand InsertTextBox() { return new InsertTextBoxCommand(); }
        /// <summary>
        /// Array, drawing and hyperlink commands derive from RegionLockedCommand; the other
        /// commands here derive from ActiveCrossCursorCommand.
        /// </summary>
        public IInsertArrayCommand InsertArray() { return new InsertArrayCommand(); }
        public IInsertReferencesCommand InsertReferences() { return new InsertReferencesCommand(); }
        public IInsertPictureCommand InsertPicture() { return new InsertPictureCommand(); }
        public IInsertHyperlinkCommand InsertHyperlink() { return new InsertHyperlinkCommand(); }
    }
}
