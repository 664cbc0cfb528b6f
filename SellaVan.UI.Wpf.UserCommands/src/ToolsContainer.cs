/*
 * Preferences and calculation commands are exposed as static ICommand fields. Forcing a
 * calculation and changing the automatic-calculation setting both come from the calculate factory.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class ToolsContainer
    {
        public static ICommand ShowPreferences = new WpfCommand(FactoryLibrary.Factory<IToolsMenuCommandFactory>().ShowPreferences);
        /// <summary>
        /// The field Calculate maps to the factory's ForceCalculate member.
        /// </summary>
        public static ICommand Calculate = new WpfCommand(FactoryLibrary.Factory<ICalculateCommandFactory>().ForceCalculate);
        public static ICommand UpdateAutomaticCalculation = new WpfCommand(FactoryLibrary.Factory<ICalculateCommandFactory>().UpdateAutomaticCalculation);
    }
}
