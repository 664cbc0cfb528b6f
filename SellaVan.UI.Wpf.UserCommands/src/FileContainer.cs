/*
 * File menu commands are published as static ICommand fields, each wrapping one member of the
 * file-menu factory in a WpfCommand when the type is initialized.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class FileContainer
    {
        public static ICommand NewDocument = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().NewDocument);
        public static ICommand OpenDocument = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().OpenDocument);
        public static ICommand NewFromTemplate = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().NewFromTemplate);
        public static ICommand CloseDocument = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().CloseDocument);
        public static ICommand SaveDocument = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().SaveDocument);
        public static ICommand SaveAsDocument = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().SaveAsDocument);
        public static ICommand PageSetup = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().PageSetup);
        public static ICommand PrintPreview = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().PrintPreview);
        /// <summary>
        /// The field is named Exit but wraps the factory's CloseApplication member.
        /// </summary>
        public static ICommand Exit = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().CloseApplication);
        /// <summary>
        /// RecentFile is not a new command but the same instance as OpenDocument, so both run
        /// identical logic. This works only because static initializers run in textual order;
        /// placed above OpenDocument, it would read an unset field and stay null.
        /// </summary>
        public static ICommand RecentFile = OpenDocument;
        public static ICommand Print = new WpfCommand(FactoryLibrary.Factory<IFileMenuCommandFactory>().Print);
    }
}
