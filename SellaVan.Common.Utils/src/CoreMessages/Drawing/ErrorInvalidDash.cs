/*
 * Reports a dash value that was not accepted, over a token range. The value is stored unchanged:
 * OriginalMessage quotes it in fixed English text, and Message passes it to the localized resource
 * string as the first format argument.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidDash : ErrorExpression
    {
        private string Dash { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid dash \"{0}\".", Dash); }
        }

        public ErrorInvalidDash(string regionId, Guid startTokenId, Guid endTokenId, string dash)
            : base(regionId, startTokenId, endTokenId)
        {
            Dash = dash;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidDash, Dash); }
        }
    }
}
