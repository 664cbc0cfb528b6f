/*
 * Gives the Gppg parser a location type holding token and line identities; merging copies both
 * identities from the last piece rather than combining them.
 */
using QUT.Gppg;
using System;
using System.CodeDom.Compiler;

namespace SellaVan.Core.Parser
{
    public class TLocation : SellaVan.Core.Common.TokenLocation, QUT.Gppg.IMerge<TLocation>
    {
        public TLocation()
            : this(Guid.Empty, string.Empty)
        {
        }

        public TLocation(Guid TokenId, string lineId)
            : base(TokenId, lineId)
        {
        }

        public TLocation Merge(TLocation last)
        {
            // The receiver's own identities are discarded, so the merged location reports only the
            // last piece's token and line.
            return new TLocation(last.TokenId, last.LineId);
        }
    }
}
