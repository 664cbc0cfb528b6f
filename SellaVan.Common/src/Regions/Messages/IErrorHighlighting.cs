/*
 * Highlights an error across a span of tokens identified by start and end Guids, or clears that
 * highlight.
 */
using System;

namespace SellaVan.Common.Regions.Messages
{
    public interface IErrorHighlighting
    {
        void ClearErrorHighlighting();
        void SetErrorHighlighting(Guid startTokenId, Guid endTokenId);
    }
}
