/*
 * Reports a value that must be either a scalar or a matrix, over a token range. It stores no
 * value, so Message is the plain localized resource string.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorNotScalarOrMatrix : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "This value must be a scalar or a matrix"; }
        }

        public ErrorNotScalarOrMatrix(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorNotScalarOrMatrix; }
        }
    }
}
