/*
 * Catch-all expression error over a token range. It has the generic English text Error. and a
 * localized counterpart, and carries no detail about the cause.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorUnknown : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "Error."; }
        }

        public ErrorUnknown(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorUnknown; }
        }
    }
}
