/*
 * Context-menu actions are exposed as static ICommand fields that WPF markup or code can bind to
 * by name. Each field asks FactoryLibrary for a command factory and wraps what that factory
 * supplies in a WpfCommand. The type initializer sets the fields once, in textual order, before
 * any of them is first read, so every binding shares the same instances. If any lookup or factory
 * call throws, the runtime reports a TypeInitializationException, and no field of this class can
 * be used afterwards.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class ContextMenuContainer
    {
        /// <summary>
        /// The factory method runs here, during type initialization, not when the menu item is
        /// clicked; only the object it returns is kept inside the WpfCommand.
        /// </summary>
        public static ICommand UpdateDrawingProperties = new WpfCommand((FactoryLibrary.Factory<IContextMenuCommandFactory>().UpdateDrawingProperties()));
        public static ICommand UpdateCheckBoxProperties = new WpfCommand((FactoryLibrary.Factory<IContextMenuCommandFactory>().UpdateCheckBoxProperties()));
        public static ICommand UpdateListBoxProperties = new WpfCommand((FactoryLibrary.Factory<IContextMenuCommandFactory>().UpdateListBoxProperties()));
        public static ICommand UpdateTextBoxProperties = new WpfCommand((FactoryLibrary.Factory<IContextMenuCommandFactory>().UpdateTextBoxProperties()));
        public static ICommand UpdateRadioButtonGroupProperties = new WpfCommand((FactoryLibrary.Factory<IContextMenuCommandFactory>().UpdateRadioButtonGroupProperties()));
        public static ICommand ShowBlockLockView = new WpfCommand((FactoryLibrary.Factory<IContextMenuCommandFactory>().ShowBlockLockView()));
        public static ICommand ShowBlockUnlockView =new WpfCommand((FactoryLibrary.Factory<IContextMenuCommandFactory>().ShowBlockUnlockView()));
        public static ICommand ShowBlockPropertiesView = new WpfCommand((FactoryLibrary.Factory<IContextMenuCommandFactory>().ShowBlockPropertiesView()));
        public static ICommand InsertLinesDialog = new WpfCommand(FactoryLibrary.Factory<IContextMenuCommandFactory>().InsertLinesDialog());
        public static ICommand DeleteLinesDialog = new WpfCommand((FactoryLibrary.Factory<IContextMenuCommandFactory>().DeleteLinesDialog()));
        public static ICommand UpdateReferences = new WpfCommand(FactoryLibrary.Factory<IContextMenuCommandFactory>().UpdateReferences());
        /// <summary>
        /// The region factory lives in a namespace this file does not import, hence the full name;
        /// its member is named without a call, unlike most fields here.
        /// </summary>
        public static ICommand OrderRegions = new WpfCommand(FactoryLibrary.Factory<SellaVan.Common.Commands.Factories.IRegionCommandFactory>().OrderRegion);
        public static ICommand FormatNumber = new WpfCommand(FactoryLibrary.Factory<IContextMenuCommandFactory>().ShowFormatNumberView());
        public static ICommand MathExpressionProperties = new WpfCommand(FactoryLibrary.Factory<IContextMenuCommandFactory>().ShowMathExpressionPropertiesView());
        public static ICommand ConnectRegions = new WpfCommand(FactoryLibrary.Factory<IContextMenuCommandFactory>().ConnectRegions());
        public static ICommand DisconnectRegions = new WpfCommand(FactoryLibrary.Factory<IContextMenuCommandFactory>().DisconnectRegions());
    }
}
