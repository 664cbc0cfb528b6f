/*
 * Reports arrays whose dimensions do not match, over a start-to-end token range. The dimensions
 * themselves are not stored, so both texts are fixed.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorWrongArraysDimension : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "These array dimensions do not match."; }
        }

        public ErrorWrongArraysDimension(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorWrongArraysDimension; }
        }
    }
}
