/*
 * Commands for inserting content are collected as static ICommand fields, drawn from four
 * factories: drawing, insert-menu, block and printing. Each field is set once when the type is
 * initialized and is then shared by every binding that references it.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class InsertContainer
    {
        /// <summary>
        /// BeginDrawing and EndDrawing come from the drawing factory rather than the insert-menu
        /// factory used by most fields below.
        /// </summary>
        public static ICommand BeginDrawing = new WpfCommand(FactoryLibrary.Factory<IDrawingCommandFactory>().Begin);
        public static ICommand EndDrawing = new WpfCommand(FactoryLibrary.Factory<IDrawingCommandFactory>().End);
        /// <summary>
        /// Insert-menu entries call the factory method at this point, so each WpfCommand keeps the
        /// one object returned during initialization.
        /// </summary>
        public static ICommand InsertDrawing = new WpfCommand(FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertDrawing());
        public static ICommand InsertCheckBox = new WpfCommand(FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertCheckBox());
        public static ICommand InsertListBox = new WpfCommand(FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertListBox());
        public static ICommand InsertRadioButtonGroup = new WpfCommand(FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertRadioButtonGroup());
        public static ICommand InsertTextBox = new WpfCommand(FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertTextBox());
        public static ICommand InsertArray = new WpfCommand(FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertArray());
        /// <summary>
        /// Block and page-break insertion use the block and printing factories, and their members
        /// are named without a call.
        /// </summary>
        public static ICommand InsertBlock = new WpfCommand(FactoryLibrary.Factory<IBlockCommandFactory>().Insert);
        public static ICommand InsertPageBreak = new WpfCommand((FactoryLibrary.Factory<IPrintingCommandFactory>().InsertPageBreak));
        public static ICommand InsertReferences = new WpfCommand(FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertReferences());
        public static ICommand InsertPicture = new WpfCommand(FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertPicture());
        public static ICommand InsertHyperlink = new WpfCommand(FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertHyperlink());
    }
}
