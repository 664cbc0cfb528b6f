/*
 * Program entry point that fixes the thread culture and handles two settings-only command-line
 * modes. Otherwise it either starts the WPF app or forwards its arguments to a running instance. A
 * named semaphore with one slot serializes startup across processes, and semaphoreReleased records
 * this process's hold on it: null means never acquired, false held, true released. The slot is
 * given back when the app's Startup event fires or in the finally block, whichever comes first,
 * and ReleaseSemaphore makes the later call do nothing. With arguments beyond the program path, an
 * active same-named process is signalled with the working directory and arguments; if that does
 * not succeed, a new app starts.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;

using SellaVan.Common.Utils;
using SellaVan.Model;

using SellaVan.UI.Wpf.Services.Singleton;

namespace SellaVan.UI.Wpf
{
    internal class SingleInstance
    {
        private static Semaphore semaphore;

        [STAThread]
        static void Main()
        {
            // Keeps the user's culture name but swaps in the invariant number format, so numbers
            // on this thread format and parse with "." as the decimal separator.
            CultureInfo culture = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name) { NumberFormat = NumberFormatInfo.InvariantInfo };
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            string[] commandLineArgs = Environment.GetCommandLineArgs();
            Process currentProcess = Process.GetCurrentProcess();

            semaphore = new Semaphore(1, 1, InstanceMutex.ChannelUri);
            try
            {
                // Settings modes return before waiting on the semaphore; semaphoreReleased stays
                // null, so the finally block releases nothing.
                if (CheckCommandLineParameters(commandLineArgs))
                    return;

                // Waits up to 30 seconds. On timeout semaphoreReleased stays null, so the next
                // condition fails even with no arguments, and the else branch tries to hand over
                // to a running instance first.
                if (semaphore.WaitOne(30000, true))
                    semaphoreReleased = false;
                if (commandLineArgs.Length <= 1 && semaphoreReleased == false)
                {
                    App application = new App();

                    //must release semaphore in App StartUp that is usually called before Ribbon constructor to avoid race condition
                    application.Startup += new StartupEventHandler((s, o) => ReleaseSemaphore());

                    //Run CodeProof UI Process as service
                    InstanceMutex.RunAppAsServiceHost(application, currentProcess.Id);
                }
                else
                {
                    //if Windows file would like to run process and process is already running then send signal
                    try
                    {
                        var processesByName = Process.GetProcessesByName(currentProcess.ProcessName);
                        Process foundProcess = processesByName.FirstOrDefault(process =>
                            process.Id != currentProcess.Id && InstanceMutex.IsActiveInstance(process.Id));
                        // Returns only when the signal succeeds; a failed signal, or an exception
                        // swallowed below, falls through to starting a new app.
                        if (foundProcess != null && InstanceMutex.SignalInstance(Environment.CurrentDirectory, commandLineArgs, foundProcess.Id))
                        {
                            return;
                        }
                    }
                    catch
                    {
                    }

                    App application = new App();
                    //must release semaphore in App StartUp that is usually called before Ribbon constructor to avoid race condition                                            
                    application.Startup += new StartupEventHandler((s, o) => ReleaseSemaphore());

                    //Run CodeProof UI Process as service
                    InstanceMutex.RunAppAsServiceHost(application, currentProcess.Id);
                }
            }
            finally
            {
                ReleaseSemaphore();
            }
        }

        private static void ReleaseSemaphore()
        {
            lock (syncRoot)
            {
                if (semaphoreReleased == null || semaphoreReleased == true)
                    return;
                semaphore.Release();
                semaphoreReleased = true;
            }
        }

        private static bool CheckCommandLineParameters(string[] args)
        {
            var result = false;
            try
            {
                // Example: "app -c de-DE" has three entries because the program path is args[0].
                // result is set before the update runs, so a failing update is logged and the
                // process still exits.
                if (args.Length == 3 && args[1] == "-c")
                {
                    result = true;
                    RegisterProviders();
                    UpdateCultureName(args[2]);
                }
                else if (args.Length == 3 && args[1] == "-cpl")
                {
                    result = true;
                    RegisterProviders();
                    UpdateDefaultLibraryLocation(args[2]);
                }
            }
            catch(Exception ex)
            {
                App.WriteErrorToEventLog(ex.Message);
            }
            return result;
        }

        private static void RegisterProviders()
        {
            Program.Instance.RegisterProvider(new EnvironmentSettings());
            Program.Instance.RegisterProvider(new SellaVan.Common.Utils.Settings.Readers.ApplicationSettingsReader().Read());
        }

        private static void UpdateCultureName(string cultureName)
        {
            // Throws for an unknown culture name before any setting changes; the exception is
            // caught and logged by CheckCommandLineParameters.
            CultureInfo.CreateSpecificCulture(cultureName); //to check the argument only
            Program.Instance.Settings.CultureName = cultureName;
            Program.Instance.Settings.DocumentStandard = Program.Instance.Settings.DocumentStandard.GetDocumentStandardByLanguage(cultureName);
            Program.Instance.Settings.Save();
            App.WriteInformationToEventLog("The default culture set to " + cultureName);
        }

        private static void UpdateDefaultLibraryLocation(string defaultLibrarylocation)
        {
            Program.Instance.Settings.DefaultLibraryLocation = defaultLibrarylocation;
            Program.Instance.Settings.Save();
            App.WriteInformationToEventLog("The location of the CodeProof library is set to " + defaultLibrarylocation);
        }

        private static bool? semaphoreReleased = null;
        private static object syncRoot = new object();
    }
}
