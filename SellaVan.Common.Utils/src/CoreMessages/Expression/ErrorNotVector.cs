/*
 * Reports a value that must be a vector but is not, marked by start and end token ids. Neither
 * message form takes any arguments.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorNotVector : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "This value must be a vector"; }
        }

        public ErrorNotVector(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorNotVector; }
        }
    }
}
