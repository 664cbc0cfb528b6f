/*
 * Reports a number with an incorrect format over a start-to-end token range. No value is stored,
 * so OriginalMessage is a fixed English sentence and Message comes straight from the localized
 * resources.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorIncorrectNumberFormat : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "The number has incorrect format."; }
        }

        public ErrorIncorrectNumberFormat(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorIncorrectNumberFormat; }
        }
    }
}
