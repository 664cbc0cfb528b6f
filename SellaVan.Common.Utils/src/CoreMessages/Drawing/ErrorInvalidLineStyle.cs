/*
 * Reports a line style that could not be used, over the tokens between the start and end ids. The
 * given text is stored as is and fills both the quoted English OriginalMessage and the localized
 * resource format behind Message.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidLineStyle : ErrorExpression
    {
        private string LineStyle { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid line style \"{0}\".", LineStyle); }
        }

        public ErrorInvalidLineStyle(string regionId, Guid startTokenId, Guid endTokenId, string linestyle)
            : base(regionId, startTokenId, endTokenId)
        {
            LineStyle = linestyle;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidLineStyle, LineStyle); }
        }
    }
}
