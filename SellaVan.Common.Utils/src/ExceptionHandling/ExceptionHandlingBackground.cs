/*
 * Runs exception policy handling on a BackgroundWorker so the caller is not blocked, then decides
 * in the completion callback whether to shut the application down. HandleException packs the
 * exception and the policy name into BackgroundArguments. The worker applies the policy through
 * ExceptionHandlingWrapper and stores the result, and the completed handler shuts down once when
 * that result is true. HandleInternalError shows its warning dialog without waiting for the
 * logging to finish.
 */
using SellaVan.Common.Utils.Properties;
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Linq;
using global::System.Windows;

namespace SellaVan.Common.Utils.ExceptionHandling
{
    public class ExceptionHandlingBackground
    {
        /// <summary>
        /// Shared by all workers, so Shutdown is requested at most once, even when several handled
        /// exceptions complete with a true result.
        /// </summary>
        private static bool exited = false;

        public static void HandleException(Exception exception, String policyName)
        {
            BackgroundWorker worker = new BackgroundWorker();

            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            worker.RunWorkerAsync(new BackgroundArguments(exception, policyName));            
        }

        public static void HandleInternalError(Exception exception)
        {
            HandleException(exception, ExceptionPolicyNames.LogOnly);
            
            // Display internal error
            Program.Instance.UI.Dialogs.ShowOkDialog(Resources.MessageInternalError, Program.Instance.Environment.ApplicationName, SellaVan.Common.Application.DialogIcons.Warning);
        }

        private class BackgroundArguments
        {
            public BackgroundArguments(Exception exception, string policyName)
            {
                this.exception = exception;
                this.policyName = policyName;                
            }  

            public Exception exception;
            public string policyName;
            /// <summary>
            /// Set by the worker to the policy's return value; the completed handler shuts down
            /// when it is true.
            /// </summary>
            public bool result;
        }

        private static void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundArguments backgroundArguments = e.Argument as BackgroundArguments;
            
            backgroundArguments.result = ExceptionHandlingWrapper.HandleException(backgroundArguments.exception, backgroundArguments.policyName);

            e.Result = backgroundArguments;
        }

        private static void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundArguments backgroundArguments = e.Result as BackgroundArguments;

            // If Shutdown throws, the catch shows the unexpected-exception dialog for the policy;
            // a null arguments object also lands in the catch but shows nothing.
            try
            {
                // On exception Logging is ok
                if (!exited && backgroundArguments.result)
                {
                    exited = true;

                    // End application if required
                    // When running in Visual Studio debugger, this does not work if unhandled 
                    // exception is thrown because UI thread will not be terminated
                    System.Windows.Application.Current.Shutdown();
                }
            }
            catch 
            {
                if (backgroundArguments != null)
                {
                    ExceptionHandlingWrapper.DisplayUnexpectedException(backgroundArguments.policyName);
                }
            }            
        }        
    }
}
