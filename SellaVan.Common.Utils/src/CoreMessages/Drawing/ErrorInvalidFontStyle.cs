/*
 * Reports a font style that was not accepted, tied to the start and end token ids. The style text
 * is stored unchanged; OriginalMessage shows it quoted in fixed English, while Message formats it
 * through the localized resources.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidFontStyle : ErrorExpression
    {
        private string FontStyle { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid font style \"{0}\".", FontStyle); }
        }

        public ErrorInvalidFontStyle(string regionId, Guid startTokenId, Guid endTokenId, string fontstyle)
            : base(regionId, startTokenId, endTokenId)
        {
            FontStyle = fontstyle;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidFontStyle, FontStyle); }
        }
    }
}
