/*
 * Reports an array index that is invalid for its array, over the tokens between the start and end
 * ids. Both texts are fixed: an English literal and a localized resource.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorIndexOutOfRange : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "The array index is invalid for the array."; }
        }

        public ErrorIndexOutOfRange(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorIndexOutOfRange; }
        }
    }
}
