/*
 * Reports a value that must be a matrix whose elements are all scalars, tied to a start-to-end
 * token range. No value is stored, so both texts are fixed.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorNotMatrixOfScalarElements : ErrorExpression
    {
        public override string OriginalMessage
        {
            get { return "This value must be a matrix of scalar elements"; }
        }

        public ErrorNotMatrixOfScalarElements(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorNotMatrixOfScalarElements; }
        }
    }
}
