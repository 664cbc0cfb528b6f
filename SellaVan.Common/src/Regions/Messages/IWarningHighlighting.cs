/*
 * Highlights a warning on a single token identified by Guid, or clears that highlight.
 */
using System;

namespace SellaVan.Common.Regions.Messages
{
    public interface IWarningHighlighting
    {
        void ClearWarningHighlighting();
        void SetWarningHighlighting(Guid tokenId);
    }
}
