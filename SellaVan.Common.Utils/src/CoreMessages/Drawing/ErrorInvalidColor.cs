/*
 * Reports a colour value that could not be used, spanning the given start and end tokens. Message
 * puts the stored text into the localized resource format, and OriginalMessage is the fixed
 * English form.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidColor : ErrorExpression
    {
        private string Color { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid color \"{0}\".", Color); }
        }

        public ErrorInvalidColor(string regionId, Guid startTokenId, Guid endTokenId, string color)
            : base(regionId, startTokenId, endTokenId)
        {
            Color = color;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidColor, Color); }
        }
    }
}
