/*
 * Reports a value that must be a string, over a start-to-end token range. Both texts are fixed:
 * one English literal and one localized resource.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorNotString : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "This value must be a string."; }
        }

        public ErrorNotString(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorNotString; }
        }
    }
}
