/*
 * Edit menu commands are provided as static ICommand fields. Undo, redo and select-all come from
 * the edit-menu factory, while cut, copy and paste come from the clipboard factory.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class EditContainer
    {
        public static ICommand Undo = new WpfCommand(FactoryLibrary.Factory<IEditMenuCommandFactory>().Undo);
        public static ICommand Redo = new WpfCommand(FactoryLibrary.Factory<IEditMenuCommandFactory>().Redo);
        /// <summary>
        /// Cut, Copy and Paste each resolve the clipboard factory through their own FactoryLibrary
        /// lookup.
        /// </summary>
        public static ICommand Cut = new WpfCommand(FactoryLibrary.Factory<IClipboardCommandFactory>().Cut);
        public static ICommand Copy = new WpfCommand(FactoryLibrary.Factory<IClipboardCommandFactory>().Copy);
        public static ICommand Paste = new WpfCommand(FactoryLibrary.Factory<IClipboardCommandFactory>().Paste);
        public static ICommand SelectAll = new WpfCommand(FactoryLibrary.Factory<IEditMenuCommandFactory>().SelectAll);
    }
}
