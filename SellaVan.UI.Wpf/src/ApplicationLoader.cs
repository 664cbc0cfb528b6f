using System.Windows;

using SellaVan.Common;
using SellaVan.Common.Application;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Interfaces;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Settings.Readers;
using SellaVan.Common.Utils.ExceptionHandling;
using SellaVan.UI.Wpf.Services;
using SellaVan.Common.Factories;
using SellaVan.Common.Factories.Providers;
using SellaVan.Model;
using SellaVan.UserActions;
using SellaVan.UserCommands;

namespace SellaVan.UI.Wpf
{
    /// <summary>
    /// The application manager that installs all dependencies need for running the application.
    /// </summary>
    internal static class ApplicationLoader
    {
        public static void Initialize()
        {
            // Registers environment settings
            Program.Instance.RegisterProvider<IEnvironmentSettings>(new EnvironmentSettings());

            // Registers application settings
            Program.Instance.RegisterProvider(new ApplicationSettingsReader().Read());

            // Registers all factories of this assembly
            Common.Utils.FactoryLibrary.RegisterFactories(new FactoryAssemblyProvider(typeof(ApplicationLoader).Assembly));

            // Initialize user actions
            UserActionsLoader.Initialize();

            // Initializes Dialog manager
            Program.Instance.UI.RegisterProvider<IDialogManager>(new DialogManager());

            // Initializes datamodel and business model
            ModelLoader.Initialize();

            // Registers all commands that are not related to Smart Client Commands
            UserCommandsLoader.Initialize();

            // Registers Window Placement Manager
            Program.Instance.UI.RegisterProvider<IWindowPlacementManager>(new WindowPlacementManager());
        }
    }
}
