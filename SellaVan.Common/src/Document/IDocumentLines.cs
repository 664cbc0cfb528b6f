/*
 * Line editing queries: whether lines may be inserted, how many may be deleted, and the regions
 * below the cursor.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions;

namespace SellaVan.Common.Document
{
    public interface IDocumentLines
    {
        bool CanInsertLines();
        int GetMaxLinesToDelete();

        IEnumerable<IRegion> GetRegionsBellowCursor();
    }
}
