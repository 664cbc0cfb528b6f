/*
 * Reports a dot separator value that was not accepted, over a start-to-end token range. Both
 * message forms show the stored text: OriginalMessage as quoted fixed English and Message through
 * the localized resource format string.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidDotSep : ErrorExpression
    {
        private string DotSep { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid dot separator \"{0}\".", DotSep); }
        }

        public ErrorInvalidDotSep(string regionId, Guid startTokenId, Guid endTokenId, string dotSep)
            : base(regionId, startTokenId, endTokenId)
        {
            DotSep = dotSep;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidDotSep, DotSep); }
        }
    }
}
