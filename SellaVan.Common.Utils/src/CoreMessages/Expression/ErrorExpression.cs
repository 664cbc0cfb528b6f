/*
 * Base for expression errors, located by region id plus a start and an end token id. Both ids are
 * fixed at construction and read-only afterwards.
 */
using System;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public abstract class ErrorExpression : CoreMessage
    {
        public Guid StartTokenId { get; private set; }

        public Guid EndTokenId { get; private set; }

        protected ErrorExpression(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId)
        {
            StartTokenId = startTokenId;
            EndTokenId = endTokenId;
        }
    }
}
