/*
 * Reports a stroke thickness that could not be used, over the tokens from the start id to the end
 * id. The thickness is held as the original text rather than a parsed number, and both the fixed
 * English OriginalMessage and the localized Message quote it.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidStrokeThickness : ErrorExpression
    {
        private string StrokeThickness { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid stroke thickness \"{0}\".", StrokeThickness); }
        }

        public ErrorInvalidStrokeThickness(string regionId, Guid startTokenId, Guid endTokenId, string strokeThickness)
            : base(regionId, startTokenId, endTokenId)
        {
            StrokeThickness = strokeThickness;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidStrokeThickness, StrokeThickness); }
        }
    }
}
