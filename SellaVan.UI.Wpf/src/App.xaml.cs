using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Windows;
using System.Windows.Threading;

using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.ExceptionHandling;

namespace SellaVan.UI.Wpf
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public partial class App : Application, Services.Singleton.IPriorInstance
    {
        #region Private Fields

        /// <summary>
        /// Determines whether this instance is active.
        /// </summary>
        private bool isActive;

        #endregion


        /// <summary>
        ///     Initializes a new instance of the <see cref="Application"/> class.
        /// </summary>
        public App()
        {
            // Initializes documents opening thread.
            Services.Singleton.ThreadOpeningDocuments.Initialize(Current);

            this.InitializeComponent();
        }

        /// <summary>
        ///     Handles the Startup event of the Application control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="StartupEventArgs"/> instance containing the event data.</param>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Initializes unhandled exceptions handlers.
            Current.DispatcherUnhandledException += ApplicationDispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;

            // This call must be done after the exception handling.
            ApplicationLoader.Initialize();

            // Loads a document from the application data folder.
            try
            {
                DocumentFile.Load(Program.Instance.Environment.ApplicationDataFolder + Guid.NewGuid() + Program.Instance.Environment.SellaVanFileExtension);
            }
            catch (FileNotFoundException)
            {
                // The file cannot be found, then do nothing.
            }
            catch (Exception ex)
            {
                ExceptionHandlingBackground.HandleException(ex, "LogOnly Policy");
                Current.Shutdown(1);
            }
        }

        /// <summary>
        /// Handles the Activated event of the Application control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Application_Activated(object sender, EventArgs e)
        {
            Services.Singleton.InstanceMutex.SetActiveCurrentInstance();
        }

        /// <summary>
        ///     Handles the DispatcherUnhandledException event of the Application control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DispatcherUnhandledExceptionEventArgs"/> instance containing the event data.</param>
        private static void ApplicationDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            ExceptionHandlingWrapper.HandleException(e.Exception, "LogOnly Policy");
        }

        /// <summary>
        ///     Handles the UnhandledException event of the AppDomain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="UnhandledExceptionEventArgs"/> instance containing the event data.</param>
        private static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = e.ExceptionObject as Exception;

            try
            {
                if (e.IsTerminating)
                {
                    // Logs the exception data in the Event Viewer
                    StringBuilder message = new StringBuilder(exception.ToString());

                    if (exception is ReflectionTypeLoadException)
                    {
                        Exception[] loaderExceptions = ((exception as ReflectionTypeLoadException)).LoaderExceptions;
                        foreach (Exception loaderException in loaderExceptions)
                        {
                            message.Append("\n").Append(loaderException.ToString());
                        }
                    }

                    WriteErrorToEventLog(message.ToString());
                }
            }
            catch (Exception ex)
            {
                ExceptionHandlingWrapper.HandleException(ex, "LogOnly Policy");
            }

            ExceptionHandlingWrapper.HandleException(exception, "LogOnly Policy");
        }

        /// <summary>
        ///     Writes the specified message in the event log.
        /// </summary>
        /// <param name="message">The message that need to be written.</param>
        /// <param name="entryType">Type of the event log entry.</param>
        private static void WriteToEventLog(string message, EventLogEntryType entryType)
        {
            // Verifies if the source already exists. In a write scenario no special priveleges are required.
            if (!EventLog.SourceExists("SellaVan"))
            {
                // Creates the event source by passing in a string that identifies the name of the event source. In a write scenario administrator priveleges are required.
                // Microsoft .NET Framework 3.0 is using Eventlog.CreateEventSource to gain furhter insight into Windows Vista security. 
                // Therefore, any call to the CreateEventSource and Delete methods must be done using elevated permissions.
                EventLog.CreateEventSource("SellaVan", "Application");
            }

            // Write messages
            EventLog.WriteEntry("SellaVan", message, entryType);
        }

        /// <summary>
        ///     Writes the specified message in the event log.
        /// </summary>
        /// <param name="message">The message that need to be written.</param>
        internal static void WriteErrorToEventLog(string message)
        {
            WriteToEventLog(message, EventLogEntryType.Error);
        }

        /// <summary>
        ///     Writes the specified message in the event log.
        /// </summary>
        /// <param name="message">The message that need to be written.</param>
        internal static void WriteInformationToEventLog(string message)
        {
            WriteToEventLog(message, EventLogEntryType.Information);
        }

        #region IPriorInstance Members

        /// <summary>
        /// Determines whether this instance is active.
        /// </summary>
        /// <returns>Active value.</returns>
        public bool IsActive()
        {
            return this.isActive;
        }

        /// <summary>
        /// Sets the active.
        /// </summary>
        /// <param name="active">The active value.</param>
        public void SetActive(bool active)
        {
            this.isActive = active;
        }

        /// <summary>
        /// Signals the instance by specifying arguments.
        /// </summary>
        /// <param name="currentDirectory">The current directory.</param>
        /// <param name="parameters">The parameteres.</param>
        public void Signal(string currentDirectory, string[] parameters)
        {
            if (parameters != null)
            {
                for (int i = 0; i < parameters.Length; i++)
                {
                    parameters[i] = Path.Combine(currentDirectory, parameters[i]);
                }

                // Sends the message to the thread asking it to open the document(s).
                Services.Singleton.ThreadOpeningDocuments.AddDocument(parameters);
            }
        }

        #endregion

        int Services.Singleton.IPriorInstance.Run()
        {
            return base.Run();
        }
    }
}
