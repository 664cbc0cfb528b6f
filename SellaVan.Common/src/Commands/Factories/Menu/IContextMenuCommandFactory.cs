/*
 * Factory contract for context-menu actions that returns its fifteen commands from parameterless
 * methods rather than getters. They cover five property updates (drawing, check box, list box,
 * radio group, text box), three block views, the line insert and delete dialogs, reference
 * updates, the number-format and expression-property views, and region connect and disconnect.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.ContextMenu;
using SellaVan.Common.Factories;

namespace SellaVan.Common.Commands.Factories.Menu
{
    public interface IContextMenuCommandFactory : ICommandFactory, IFactory
    {
        IUpdateDrawingPropertiesCommand UpdateDrawingProperties();
        IUpdateCheckBoxPropertiesCommand UpdateCheckBoxProperties();
        IUpdateListBoxPropertiesCommand UpdateListBoxProperties();
        IUpdateRadioButtonGroupPropertiesCommand UpdateRadioButtonGroupProperties();
        IUpdateTextBoxPropertiesCommand UpdateTextBoxProperties();
        IShowBlockLockViewCommand ShowBlockLockView();
        IShowBlockUnlockViewCommand ShowBlockUnlockView();
        IShowBlockPropertiesViewCommand ShowBlockPropertiesView();
        IInsertLinesDialogCommand InsertLinesDialog();
        /// <summary>
        /// The delete-lines dialog command executes with a maximum line count, whereas the
        /// insert-lines dialog command above takes no arguments.
        /// </summary>
        IDeleteLinesDialogCommand DeleteLinesDialog();
        IUpdateReferencesCommand UpdateReferences();
        IShowFormatNumberViewCommand ShowFormatNumberView();
        IShowMathExpressionPropertiesViewCommand ShowMathExpressionPropertiesView();
        IConnectRegionsCommand ConnectRegions();
        IDisconnectRegionsCommand DisconnectRegions();
    }
}
