/*
 * Opens the help file that sits beside the running assembly, or reports that it is missing.
 */
using System;
using SellaVan.Common.Actions.Interfaces.Menu.Help;
using SellaVan.Common.Utils;
using System.IO;

namespace SellaVan.UserActions.Actions.Menu.Help
{
    internal class ShowHelpAction : IShowHelpAction
    {
        /// <summary>
        /// Recomputed on every read from the executing assembly's folder, the platform separator
        /// and the configured help file name. For example, folder C:\App and name manual.pdf give
        /// C:\App\manual.pdf on Windows.
        /// </summary>
        private static string HelpFileName
        {
            get { return string.Format("{0}{1}{2}", System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), Path.DirectorySeparatorChar, Program.Instance.Environment.HelpFileName); }
        }

        public void Do()
		{
            // When the file is absent, an error dialog shows the full path inside the
            // file-not-found message, with the application name as its title.
            if (System.IO.File.Exists(HelpFileName))
            {
                System.Diagnostics.Process.Start(HelpFileName);
            }
            else
            {
                Program.Instance.UI.Dialogs.ShowOkDialog(string.Format(Common.Utils.Properties.Resources.MessageFileNotFound, HelpFileName), Program.Instance.Environment.ApplicationName, Common.Application.DialogIcons.Error);
            }
		}
    }
}
