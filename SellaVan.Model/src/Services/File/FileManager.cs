/*
 * Builds filter strings for file dialogs and maps a file's extension to a document type. The
 * document and template extensions come from Program.Instance.Environment. The static tables read
 * them once when the class is first used, so Environment must be set by then. Filters follow the
 * dialog format of a description and a pattern joined by '|'.
 */
using System;
using System.Collections.Generic;
using System.IO;

using SellaVan.Common.Application;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Model.Services.File
{
	public class FileManager : IFileManager
	{
		/// <summary>
		/// The order must match the order in the save filter string, with documents first and
		/// templates second.
		/// </summary>
		private static readonly List<string> saveFilesFilterIndexes = new List<string>
		                                                              {
		                                                              	Program.Instance.Environment.SellaVanFileExtension,
		                                                              	Program.Instance.Environment.TemplateFileExtension
		                                                              };

		/// <summary>
		/// Lookups ignore case, so an upper-case extension still maps to a type.
		/// </summary>
		private static readonly Dictionary<string, DocumentType> extensionDocumentType =
			new Dictionary<string, DocumentType>(StringComparer.OrdinalIgnoreCase)
			{
				{Program.Instance.Environment.SellaVanFileExtension, DocumentType.Document},
				{Program.Instance.Environment.TemplateFileExtension, DocumentType.Template}
			};

		private string currentLocation ;
		public string CurrentLocation
		{
			// If no location is set, or it is set back to null, the default worksheet location
			// from settings is used.
			get { return currentLocation ?? Program.Instance.Settings.DefaultWorksheetLocation; }
			set { currentLocation = value; }
		}

		public string OpenFilesFilter
		{
			get
			{
				var filter = string.Format("{0} (*{1})|*{1}|{2} (*{3})|*{3}", 
					Resources.SellaVanSheets, 
					Program.Instance.Environment.SellaVanFileExtension,
					Resources.Templates,
					Program.Instance.Environment.TemplateFileExtension);

				return filter;
			}
		}

		public string OpenTemplatesFilter
		{
			get
			{
				var filter = string.Format("{0} (*{1})|*{1}", 
					Resources.Templates,
					Program.Instance.Environment.TemplateFileExtension);

				return filter;
			}
		}

		public string GetSaveFilesFilter(DocumentType documentType)
		{
			// Produces the same two entries as OpenFilesFilter, with documents first and templates
			// second.
			var filter = string.Format("{0} (*{1})|*{1}|{2} (*{3})|*{3}", 
				Resources.SellaVanSheets, 
				Program.Instance.Environment.SellaVanFileExtension,
				Resources.Templates,
				Program.Instance.Environment.TemplateFileExtension);

			return filter;
		}

		public int GetSaveFilesFilterIndex(DocumentType documentType, string fullFileName)
		{
			var fileExtension = Path.GetExtension(fullFileName);
			var index = saveFilesFilterIndexes.FindIndex(extension => string.Equals(extension, fileExtension, StringComparison.OrdinalIgnoreCase));
			// Dialog filter indexes start at 1, so the template extension at list index 1 gives 2,
			// and an unknown extension gives -1 + 1 = 0.
			return index + 1;
		}

		public string ImageFilesFilter
		{
			get
			{
				string filter = string.Format("{0} (*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp", Resources.ImageFiles);
				return filter;
			}
		}

		public DocumentType GetDocumentTypeByExtension(string fullFileName)
		{
			var fileExtension = Path.GetExtension(fullFileName);
			DocumentType documentType;
			// Path.GetExtension keeps the leading dot, so the stored extensions need it too for a
			// match. A name with no extension gives an empty string and so Unknown.
			return extensionDocumentType.TryGetValue(fileExtension, out documentType) ? documentType : DocumentType.Unknown;
		}
	}
}
