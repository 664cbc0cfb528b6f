using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using SellaVan.Common.Application;
using SellaVan.Common.Commands.Interfaces.Menu.Help;
using SellaVan.Common.Menu;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.Help
{
    class ShowCodeProofIndexCommand : Command, IShowCodeProofIndexCommand
    {
        public ShowCodeProofIndexCommand()
        {
            if (FactoryLibrary.Factory<SellaVan.Common.Menu.Validators.ICommandValidatorsFactory>() != null)
                TriggerContainer.AddValidator(this, FactoryLibrary.Factory<SellaVan.Common.Menu.Validators.ICommandValidatorsFactory>().IsCodeProof());
        }

        #region IShowCodeProofIndexCommand Members
        /// <summary>
        /// Execute the ShowCodeProofIndex Command
        /// </summary>
        public void Execute()
        {
            // Get the index in the user's culture.
            string fileName = GetIndexFileName(Program.Instance.Settings.CultureName);

            // If the index was not found in the user's culture, then load the index in the default culture.
            if (!System.IO.File.Exists(fileName))
                fileName = GetIndexFileName(Program.Instance.Settings.DefaultCultureName);

            // If the Index was found, open it.
            if (System.IO.File.Exists(fileName))
            {
                Process.Start(new ProcessStartInfo
                {
                    WorkingDirectory = Path.GetDirectoryName(fileName),
                    FileName = Path.GetFileName(fileName)
                });
            }
            else
            {
                Program.Instance.UI.Dialogs.ShowOkDialog(
                    string.Format(Resources.MessageFileNotFound, fileName),
                    Program.Instance.Environment.ApplicationName, DialogIcons.Warning);
            }
        }

        #endregion

        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            Execute();
        }
        #endregion

        /// <summary>
        /// Get the index for the Library in the given culture.
        /// </summary>
        /// <param name="cultureName">Reference culture</param>
        /// <returns>The path of the index file</returns>
        private static string GetIndexFileName(string cultureName)
        {
            // Get the language for the culture name.
            string language = CultureInfo.CreateSpecificCulture(cultureName).TwoLetterISOLanguageName;

            return Path.Combine(
                Program.Instance.Settings.DefaultLibraryLocation,
                "Eurocode",
                string.Format("CodeProof_Index.{0}.chm", language));
        }
    }
}
