using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;

using SellaVan.UI.Wpf.UserCommands.Containers;

namespace SellaVan.UI.Wpf.Services.Singleton
{
    /// <summary>
    ///     Defines thread which opens documents.
    /// </summary>
    public class ThreadOpeningDocuments
    {
        #region Private Properties

        private static EventWaitHandle eventWaintHandle = new AutoResetEvent(false);

        private static readonly Queue<string[]> documentsQueue = new Queue<string[]>();

        private static readonly Thread thread = new Thread(delegate()
        {
            while (true)
            {
                while (documentsQueue.Count > 0)
                {
                    string[] parameters;
                    lock (documentsQueue)
                    {
                        parameters = documentsQueue.Dequeue();
                    }

                    // Invokes main thread to open the document(s).
                    currentApplication.Dispatcher.Invoke(
                        (Action)delegate()
                        {
                            // Makes sure that application is not minimized.
                            currentApplication.MainWindow.Activate();

                            // Opens document(s).
                            FileContainer.RecentFile.Execute(parameters);
                        });
                }

                // Waits for a new document ready to be opened.
                eventWaintHandle.WaitOne();
            }
        });

        private static Application currentApplication;

        #endregion

        #region Public Methods

        /// <summary>
        ///     Initializes the specified application object.
        /// </summary>
        /// <param name="application">The application.</param>
        public static void Initialize(Application application)
        {
            currentApplication = application;
        }

        /// <summary>
        ///     Add a document to the list of documents that need to be opened.
        /// </summary>
        /// <param name="documentParameters">The document parameters.</param>
        public static void AddDocument(string[] documentParameters)
        {
            // Adds a document to the queue.
            lock (documentsQueue)
            {
                documentsQueue.Enqueue(documentParameters);
            }

            // Sends message to the thread.
            if (thread.IsAlive)
            {
                eventWaintHandle.Set();
            }
        }

        /// <summary>
        ///     Starts opening documents thread.
        /// </summary>
        public static void Start()
        {
            if (!thread.IsAlive)
            {
                // Starts opening documents thread.
                thread.Start();

                // Opens document(s) during startup.
                eventWaintHandle.Set();
            }
        }

        /// <summary>
        ///     Stops opening documents thread.
        /// </summary>
        public static void Stop()
        {
            // Aborts the thread.
            thread.Abort();
        }

        #endregion
    }
}
