/*
 * A single static ICommand, SeparateRegions, wraps the region factory's member in a WpfCommand at
 * type initialization.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class FormattingMenuContainer
    {
        public static ICommand SeparateRegions = new WpfCommand(FactoryLibrary.Factory<IRegionCommandFactory>().SeparateRegions);
    }
}
