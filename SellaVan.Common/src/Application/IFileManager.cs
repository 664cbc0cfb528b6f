/*
 * Declares file dialog support: filters for opening, saving and images, the current folder, and
 * the mapping from a file name's extension to a DocumentType.
 */
using SellaVan.Common.Document;

namespace SellaVan.Common.Application
{
    public interface IFileManager
    {
        string CurrentLocation { get; set; }

        string OpenFilesFilter { get; }

        string OpenTemplatesFilter { get; }

        string GetSaveFilesFilter(DocumentType documentType);

        /// <summary>
        /// Derives the save dialog's filter index from both the document type and the file's full
        /// name.
        /// </summary>
        int GetSaveFilesFilterIndex(DocumentType documentType, string fullFileName);

        string ImageFilesFilter { get; }

        DocumentType GetDocumentTypeByExtension(string fullFileName);
    }
}
