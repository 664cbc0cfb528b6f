using System;
using System.IO;
using System.Xml.Linq;
using SellaVan.Common.Utils.Versioning;

namespace SellaVan.Common.Utils.Document.Versioning
{
    /// <summary>
    /// Version helper.
    /// </summary>
    public static class DocumentVersioning
    {
        /// <summary>
        /// The XSLT folder.
        /// </summary>
        private static readonly string XSLTFolder = typeof(DocumentVersioning).Namespace + ".XSLT";

        /// <summary>
        /// Gets the state of the version: Previous below the current version, Current at it,
        /// Newer above it.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <returns>The <see cref="VersionState"/> of the document's version.</returns>
        public static VersionState GetVersionState(XDocument xDocument)
        {
            var oldVersion = DocumentFile.GetVersion(xDocument);
            if (oldVersion < DocumentConstants.CurrentVersion)
            {
                return VersionState.Previous;
            }

            if (oldVersion == DocumentConstants.CurrentVersion)
            {
                return VersionState.Current;
            }

            return VersionState.Newer;
        }

        /// <summary>
        /// Converts the specified document.
        /// </summary>
        /// <param name="fullFileName">Full name of the file.</param>
        /// <param name="document">The document.</param>
        /// <param name="backup">if set to <c>true</c> [backup].</param>
        public static void Convert(string fullFileName, XDocument document, bool backup)
        {
            int oldVersion = DocumentFile.GetVersion(document);
            if (oldVersion < DocumentConstants.CurrentVersion)
            {
                var backupFileName = Backup(fullFileName);
                try
                {
                    var versionUpdater = new VersionUpdater(document, DocumentConstants.CurrentVersion, DocumentVersioning.XSLTFolder, fullFileName);
                    if (versionUpdater.NeedUpdate())
                    {
                        document = versionUpdater.Update();
                        DocumentFile.Save(document, fullFileName);
                    }
                }
                catch
                {
                    File.Delete(fullFileName);
                    File.Move(backupFileName, fullFileName);
                    throw;
                }

                if (backup == false)
                {
                    File.Delete(backupFileName);
                }
            }
        }

        /// <summary>
        /// Backups the specified full name of the file.
        /// </summary>
        /// <param name="fullFileName">Full name of the file.</param>
        /// <returns>The full file name of backup file.</returns>
        private static string Backup(string fullFileName)
        {
            string backupFileName = Path.GetDirectoryName(fullFileName) +
                                    Path.DirectorySeparatorChar +
                                    Path.GetFileNameWithoutExtension(fullFileName) +
                                    "_backup" +
                                    Path.GetExtension(fullFileName);
            backupFileName = GetValidPath(backupFileName);
            File.Copy(fullFileName, backupFileName);

            return backupFileName;
        }

        /// <summary>
        /// Gets the valid path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>A Valid path.</returns>
        private static string GetValidPath(string path)
        {
            if (File.Exists(path))
            {
                var filenameWithoutExtension = Path.GetFileNameWithoutExtension(path);
                var lastIndexOfSpace = filenameWithoutExtension.LastIndexOf(" ");
                if (lastIndexOfSpace == -1)
                {
                    return GetValidPath(GetNewPath(path, filenameWithoutExtension, 2));
                }

                // New split_backup (X) format.
                string suffix = filenameWithoutExtension.Substring(lastIndexOfSpace);
                if (suffix != string.Empty)
                {
                    suffix = suffix.Trim(" ()".ToCharArray());
                    int count;
                    if (int.TryParse(suffix, out count))
                    {
                        var fileNameBase = filenameWithoutExtension.Substring(0, lastIndexOfSpace);

                        return GetValidPath(GetNewPath(path, fileNameBase, ++count));
                    }
                }

                return GetValidPath(GetNewPath(path, filenameWithoutExtension, 2));
            }

            return path;
        }

        /// <summary>
        /// Gets the new path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="name">The name.</param>
        /// <param name="count">The count.</param>
        /// <returns>New path.</returns>
        private static string GetNewPath(string path, string name, int count)
        {
            return Path.GetDirectoryName(path) + Path.DirectorySeparatorChar + name + " (" + count + ")" + Path.GetExtension(path);
        }
    }
}
