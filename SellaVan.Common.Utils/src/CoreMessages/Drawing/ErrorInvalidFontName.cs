/*
 * Reports a font name that was not accepted, attached to the tokens between the start and end ids.
 * The name is kept as given and is inserted into either the fixed English text or the localized
 * resource format.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidFontName : ErrorExpression
    {
        private string FontName { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid font name \"{0}\".", FontName); }
        }

        public ErrorInvalidFontName(string regionId, Guid startTokenId, Guid endTokenId, string fontname)
            : base(regionId, startTokenId, endTokenId)
        {
            FontName = fontname;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidFontName, FontName); }
        }
    }
}
