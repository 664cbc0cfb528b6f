/*
 * Reports an invalid arrowhead value over the token range given by the start and end token ids.
 * OriginalMessage builds fixed English text with the value in quotes, while Message inserts the
 * same value into the localized resource format.
 */
using System;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorInvalidArrowhead : ErrorExpression
    {
        private string Arrowhead { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("Invalid arrowhead \"{0}\".", Arrowhead); }
        }

        public ErrorInvalidArrowhead(string regionId, Guid startTokenId, Guid endTokenId, string arrowhead)
            : base(regionId, startTokenId, endTokenId)
        {
            Arrowhead = arrowhead;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorInvalidArrowhead, Arrowhead); }
        }
    }
}
