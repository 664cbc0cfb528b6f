/*
 * Reports a font size that could not be used, over a token range. The size is kept as raw text
 * rather than a number, so Message and OriginalMessage both show exactly the string that was
 * passed in.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidFontSize : ErrorExpression
    {
        private string FontSize { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid font size \"{0}\".", FontSize); }
        }

        public ErrorInvalidFontSize(string regionId, Guid startTokenId, Guid endTokenId, string fontsize)
            : base(regionId, startTokenId, endTokenId)
        {
            FontSize = fontsize;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidFontSize, FontSize); }
        }
    }
}
