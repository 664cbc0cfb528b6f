/*
 * Reports a division by zero over the token range between the start and end ids. It holds no extra
 * data, so both message texts are fixed.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorDivideByZero : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "Divide by zero."; }
        }

        public override string Message
        {
            get { return Resources.ErrorDivideByZero; }
        }

        public ErrorDivideByZero(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }
    }
}
