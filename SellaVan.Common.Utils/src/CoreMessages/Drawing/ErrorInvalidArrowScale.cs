/*
 * Reports an arrow scale value that was rejected, over the range from the start token id to the
 * end token id. The raw text is kept as given and is quoted in both the English OriginalMessage
 * and the localized Message.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidArrowScale : ErrorExpression
    {
        private string ArrowScale { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid arrow scale \"{0}\".", ArrowScale); }
        }

        public ErrorInvalidArrowScale(string regionId, Guid startTokenId, Guid endTokenId, string arrowscale)
            : base(regionId, startTokenId, endTokenId)
        {
            ArrowScale = arrowscale;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidArrowScale, ArrowScale); }
        }
    }
}
