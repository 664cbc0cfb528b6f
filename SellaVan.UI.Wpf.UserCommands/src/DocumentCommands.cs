/*
 * Zoom, default-document-standard and block-toggle commands are gathered as static ICommand
 * fields, each wrapping a FactoryLibrary factory member in a WpfCommand once, when the type is
 * initialized.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class DocumentCommands
    {
        public static ICommand Zoom = new WpfCommand(FactoryLibrary.Factory<IZoomCommandFactory>().Zoom);
        public static ICommand ShowDefaultDocumentStandardDialog = new WpfCommand(FactoryLibrary.Factory<IDocumentStandardCommandFactory>().ShowDefaultDocumentStandardDialog());
        public static ICommand ToggleBlock = new WpfCommand(FactoryLibrary.Factory<IBlockCommandFactory>().Toggle);
    }
}
