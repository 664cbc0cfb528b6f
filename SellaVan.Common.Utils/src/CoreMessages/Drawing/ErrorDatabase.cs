/*
 * An expression error whose text comes from the caller unchanged. OriginalMessage and Message both
 * return that text, so it is not looked up in the localized resources.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorDatabase : ErrorExpression
    {
        private string Text { get; set; }

        public override string OriginalMessage
        {
            get { return Text; }
        }

        public ErrorDatabase(string regionId, Guid startTokenId, Guid endTokenId, string text)
            : base(regionId, startTokenId, endTokenId)
        {
            Text = text;
        }

        public override string Message
        {
            get { return OriginalMessage; }
        }
    }
}
