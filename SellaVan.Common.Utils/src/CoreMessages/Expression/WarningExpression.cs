/*
 * Base for expression warnings, located by region id and a single token id that is set at
 * construction.
 */
using System;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public abstract class WarningExpression : CoreMessage
    {
        public Guid TokenId { get; private set; }

        protected WarningExpression(string regionId, Guid tokenId)
            : base(regionId)
        {
            TokenId = tokenId;
        }
    }
}
