/*
 * Reports a vector whose elements are not in ascending order, over a token range. Neither the
 * elements nor the position of the fault are stored, so both texts are fixed.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorNotAscendingOrder : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "The elements in this vector must be in ascending order."; }
        }

        public ErrorNotAscendingOrder(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorNotAscendingOrder; }
        }
    }
}
