/*
 * Declares the recent files list, with operations to add, read, clear and trim entries and a UI
 * provider hook to show them.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Application
{
    public interface IRecentFilesManager
    {
        void RegisterProvider(
            IRecentFilesUIProvider recentFiles);

        void AddFile(
            string fileName);

        IEnumerable<string> GetAll();

        void Clear();

        void Trim();
    }
}
