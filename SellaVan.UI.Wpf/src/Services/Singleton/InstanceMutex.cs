/*
 * Lets separate processes of the same application find and message each other over WCF named
 * pipes. Each instance hosts an IPriorInstance service at a pipe address built from the module
 * name, the assembly version and its process ID. Other processes open short-lived channels to that
 * address to pass a working directory and command-line arguments, to mark which instance is
 * active, or to ask whether one is. Every channel is released through CloseChannel, which falls
 * back to Abort.
 */
using System;
using System.Reflection;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.ServiceModel;

namespace SellaVan.UI.Wpf.Services.Singleton
{
    public static class InstanceMutex
    {
        #region Public properties

        public static string ChannelUri { get; private set; }

        #endregion

        #region Constructors

        static InstanceMutex()
        {
            var fileVersion = Assembly.GetExecutingAssembly().GetName().Version;
            var moduleName = Assembly.GetExecutingAssembly().ManifestModule.Name;
            // The base address is shared by every process running the same module and version. The
            // process ID is appended with no separator, so process 1234 listens at the base
            // address ending in "SingleInstance1234".
            ChannelUri = string.Format("net.pipe://localhost/{0}_{1}/SingleInstance", moduleName, fileVersion);
        }

        #endregion

        #region Public methods

        public static void RunAppAsServiceHost(IPriorInstance instance, int processId)
        {
            string uri = ChannelUri + processId;

            // The host is open only while instance.Run executes, and it is disposed when Run
            // returns or throws.
            using (var host = new ServiceHost(instance, new Uri(uri)))
            {
                host.AddServiceEndpoint(typeof(IPriorInstance), new NetNamedPipeBinding(), new Uri(uri));
                host.Open();
                instance.Run();
            }
        }

        // No problem occurs when wcf message exchanger is enabled, even when wcf isn't installed at instance.
        public static bool SignalInstance(string currentDirectory, string[] args, int processId)
        {
            // Returns true once Signal has been sent, and false when nothing listens at that
            // process's address. Other communication errors propagate to the caller.
            try
            {
                var channel = ChannelFactory<IPriorInstance>.CreateChannel(new NetNamedPipeBinding(),
                    new EndpointAddress(ChannelUri + processId));
                try
                {
                    channel.Signal(currentDirectory, args);
                }
                finally
                {
                    CloseChannel(channel);
                }
                return true;
            }
            catch (EndpointNotFoundException)
            {
                return false;
            }
        }

        public static void SetActiveCurrentInstance()
        {
            try
            {
                Process currentProcess = Process.GetCurrentProcess();

                // Every running process with this process's name is told whether it is the active
                // one, so only the current process receives true.
                var allProcesses = Process.GetProcessesByName(currentProcess.ProcessName);

                foreach (Process process in allProcesses)
                {
                    var channel = ChannelFactory<IPriorInstance>.CreateChannel(new NetNamedPipeBinding(),
                                new EndpointAddress(ChannelUri + process.Id));
                    try
                    {
                        // A process that hosts no service, or whose call fails, is logged and
                        // skipped so that the remaining processes are still updated.
                        channel.SetActive(currentProcess.Id == process.Id);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex);
                    }
                    finally
                    {
                        CloseChannel(channel);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }

        private static void CloseChannel(IPriorInstance channel)
        {
            var communicationObject = (ICommunicationObject)channel;
            try
            {
                // A faulted channel cannot be closed gracefully, so it is aborted. If Close itself
                // throws, Abort still releases the channel.
                if (communicationObject.State == CommunicationState.Faulted)
                    communicationObject.Abort();
                else
                    communicationObject.Close();
            }
            catch (Exception)
            {
                communicationObject.Abort();
            }
        }

        /// <summary>
        /// Determine whether the instance is active.
        /// </summary>
        /// <returns>True if it is, false if it isn't.</returns>
        public static bool IsActiveInstance(int processId)
        {
            // A missing endpoint for that process ID counts as not active instead of raising an
            // error.
            try
            {
                var channel = ChannelFactory<IPriorInstance>.CreateChannel(new NetNamedPipeBinding(),
                              new EndpointAddress(ChannelUri + processId));
                try
                {
                    return channel.IsActive();
                }
                finally
                {
                    CloseChannel(channel);
                }
            }
            catch (EndpointNotFoundException)
            {
                return false;
            }
        }

        #endregion
    }
}
