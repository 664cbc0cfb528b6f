/*
 * Declares a UI provider that is given the recent file names.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Application
{
    public interface IRecentFilesUIProvider
    {
        void Update(
            IEnumerable<string> recentFiles);
    }
}
