/*
 * Reports a value whose units differ from the required ones over a token range. Current and Must
 * are passed in that order as format arguments. For example, current "m" and must "s" give This
 * value has units: "m", but must have units: "s". in the English form.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorIncorrectUnits : ErrorExpression
    {
        private string Current { get; set; }

        private string Must { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("This value has units: \"{0}\", but must have units: \"{1}\".", Current, Must); }
        }

        public ErrorIncorrectUnits(string regionId, Guid startTokenId, Guid endTokenId, string current, string must)
            : base(regionId, startTokenId, endTokenId)
        {
            Current = current;
            Must = must;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorIncorrectUnits, Current, Must); }
        }
    }
}
