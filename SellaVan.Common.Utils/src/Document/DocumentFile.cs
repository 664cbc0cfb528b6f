/*
 * Reads and writes encrypted document files. Load decrypts through XDocumentCryptography while
 * holding an unlocker from Program.Instance.Documents, then rejects documents with a licence the
 * user lacks. LoadReferenceDocument wraps Load for reference regions: it turns every failure into
 * an error dialog and a null result. Save overwrites the file but first copies it aside, so a
 * failed encryption puts the previous contents back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Cryptography;
using SellaVan.Common.Document;
using SellaVan.Common.Permissions;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Utils.ExceptionHandling;

namespace SellaVan.Common.Utils.Document
{
	public static class DocumentFile
	{
		public static XDocument Load(string fileName)
		{
			// The unlocker is disposed whether the load returns or throws.
			using (var unlocker = Program.Instance.Documents.GetUnlocker(fileName))
			{
				var document = XDocumentCryptography.DecryptFromFile(fileName);
				if (!CheckLicense(document))
				{
					throw new LicenseNotFoundException(fileName);
				}

				return document;
			}
		}

		/// <summary>
		/// Every exception is swallowed here, and ReferenceExists records the outcome. Licence
		/// failures are also logged under "LogOnly Policy", and their dialog gets an extra line.
		/// </summary>
		internal static XDocument LoadReferenceDocument(IReferenceRegion reference, Uri fileName)
		{
			// AbsolutePath is percent-encoded, so "%20" is turned back into a space before the
			// file is opened.
			var safePath = Uri.UnescapeDataString(fileName.AbsolutePath);
			try
			{
				var document = Load(safePath);
				reference.ReferenceExists = true;
				return document;
			}
			catch (Exception ex)
			{
				if (ex is LicenseNotFoundException)
				{
					ExceptionHandlingBackground.HandleException(
						new Exception((ex as LicenseNotFoundException).ErrorMessage, ex), "LogOnly Policy");
				}

				var additionalError = ex is LicenseNotFoundException ? "\n" + Properties.Resources.LicenseNotFound : "";
				Program.Instance.UI.Dialogs.ShowOkDialog(
					string.Format(Properties.Resources.ReferenceFileLoadError, Uri.UnescapeDataString(safePath)) + additionalError,
					Path.GetFileName(reference.CanvasPath), SellaVan.Common.Application.DialogIcons.Error);
				reference.ReferenceExists = false;
				return null;
			}
		}

		public static void Save(IDocumentEntity documentEntity)
		{
			// The whole entity is serialised before the unlocker is taken, so the file is held
			// only while writing.
			var writer = new DocumentWriter();
			writer.Write(documentEntity);
			using (Program.Instance.Documents.GetUnlocker(documentEntity.Path))
			{
				Save(writer.Document, documentEntity.Path);
			}
		}

		public static void Save(XDocument document, string fileName)
		{
			var fileInfo = new FileInfo(fileName);
			// The backup name is the full path with a fresh GUID appended, so it does not collide
			// with existing files.
			var backupFileInfo = new FileInfo(fileInfo.FullName + Guid.NewGuid());
			if (fileInfo.Exists)
			{
				fileInfo.CopyTo(backupFileInfo.FullName);
			}

			try
			{
				XDocumentCryptography.EncryptToFile(document, fileInfo.FullName);
			}
			catch
			{
				// Puts the previous file back from the backup, then rethrows the original
				// exception.
				fileInfo.Delete();
				if (backupFileInfo.Exists)
				{
					backupFileInfo.CopyTo(fileInfo.FullName);
				}
				throw;
			}
			finally
			{
				// The backup is deleted after both success and failure.
				backupFileInfo.Delete();
			}
		}

		internal static int GetVersion(XDocument document)
		{
			return int.Parse(document.Root.Attribute("version").Value, CultureInfo.InvariantCulture);
		}

		internal static void SetVersion(XDocument document, int version)
		{
			document.Root.SetAttributeValue("version", version);
		}

		/// <summary>
		/// A null document passes. The only licence checked is "CodeProof", which requires
		/// PermissionsManager.IsCodeProof; any other licence name is accepted.
		/// </summary>
		private static bool CheckLicense(XDocument document)
		{
			if (document != null)
			{
				var licenses = document.Root.XPathSelectElements("licenses/license");
				foreach (var license in licenses)
				{
					if (license.Attribute("name").Value == "CodeProof" && !PermissionsManager.IsCodeProof)
					{
						return false;
					}
				}
			}

			return true;
		}
	}
}
