namespace SellaVan.UserCommands.Commands.Menu.File
{
    using System;
    using System.IO;
    using SellaVan.Common.Application;
    using SellaVan.Common.Commands.Interfaces.Menu.File;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Utils;
    using SellaVan.Common.Utils.ExceptionHandling;
    using SellaVan.Common.Utils.Properties;
    using SellaVan.UserCommands.Infrastructure;

    class OpenDocumentCommand : Command, IOpenDocumentCommand
    {
        #region IOpenDocumentCommand implementation

        /// <summary>
        /// Executes the command
        /// </summary>
        public void Execute()
        {
            var openAction = FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IFileMenuActionFactory>().Open();
            openAction.Do();
        }

        /// <summary>
        /// Opens the named file, such as a recent file
        /// </summary>
        /// <param name="fileName">The name of the file to open</param>
        public void Execute(string fileName)
        {
            var openAction = FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IFileMenuActionFactory>().Load(fileName);
            openAction.Do();
        }

        /// <summary>
        /// Opens the files named in command-line arguments; the first argument, the program's own path, is skipped
        /// </summary>
        /// <param name="fileNames">The command-line arguments</param>
        public void Execute(string[] fileNames)
        {
            for (int loop = 1; loop < fileNames.Length; loop++)
            {
                string fileName = fileNames[loop];

                if (new FileInfo(fileName).Exists)
                {
                    try
                    {
                        Execute(fileName);
                    }
                    catch (Exception e)
                    {
                        ExceptionHandlingBackground.HandleException(e, "LogOnly Policy");
                        Program.Instance.UI.Dialogs.ShowOkDialog(Resources.MessageFailedToOpen, Program.Instance.Environment.ApplicationName, DialogIcons.Error);
                    }
                }
            }
        }
        #endregion

        #region AbstractClass implementation

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">A file name, a list of file names, or nothing to show the open dialog</param>
        protected override void Execute(object parameter)
        {
            if (parameter is string[])
            {
                Execute((string[])parameter);
            }
            else if (parameter is string)
            {
                Execute((string)parameter);
            }
            else
            {
                Execute();
            }
        }
        #endregion
    }
}
