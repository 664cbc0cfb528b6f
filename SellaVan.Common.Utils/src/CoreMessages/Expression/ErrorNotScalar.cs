/*
 * Reports a value that must be a scalar, over the tokens from the start id to the end id. The
 * English and localized texts take no arguments.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorNotScalar : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "This value must be a scalar"; }
        }

        public ErrorNotScalar(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorNotScalar; }
        }
    }
}
