/*
 * Reports a value that must be a matrix but is not, over a token range. Both messages are fixed
 * texts with no format arguments.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorNotMatrix : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "This value must be a matrices"; }
        }

        public ErrorNotMatrix(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorNotMatrix; }
        }
    }
}
