/*
 * Reports an operation that is not supported, over a token range. It carries no operands or names,
 * so Message is the localized resource string used as it is.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorInvalidOperation : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "The operation is not supported."; }
        }

        public ErrorInvalidOperation(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorInvalidOperation; }
        }
    }
}
