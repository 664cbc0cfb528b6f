/*
 * View menu commands are provided as static ICommand fields, each created by calling a view-menu
 * factory method once during type initialization.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class ViewContainer
    {
        public static ICommand ShowHeaderFooter = new WpfCommand(FactoryLibrary.Factory<IViewMenuCommandFactory>().ShowHeaderFooter());
        public static ICommand ShowZoomView = new WpfCommand(FactoryLibrary.Factory<IViewMenuCommandFactory>().ShowZoomView());
        public static ICommand SelectLanguage = new WpfCommand(FactoryLibrary.Factory<IViewMenuCommandFactory>().SelectLanguage());
        /// <summary>
        /// Refresh is called once here with a null argument; that argument is fixed at
        /// initialization, and bindings to this field cannot pass a different one through this
        /// call.
        /// </summary>
        public static ICommand Refresh = new WpfCommand(FactoryLibrary.Factory<IViewMenuCommandFactory>().Refresh(null));
    }
}
