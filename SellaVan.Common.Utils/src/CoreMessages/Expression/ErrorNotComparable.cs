/*
 * Reports values that cannot be compared, marked by start and end token ids. It stores nothing
 * else, so the English and localized texts never change.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorNotComparable : ErrorExpression
    {
        

        public override string OriginalMessage
        {
            get { return "These values can not be compared"; }
        }

        public ErrorNotComparable(string regionId, Guid startTokenId, Guid endTokenId)
            : base(regionId, startTokenId, endTokenId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorNotComparable; }
        }
    }
}
