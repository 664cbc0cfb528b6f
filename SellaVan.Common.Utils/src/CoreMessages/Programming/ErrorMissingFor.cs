/*
 * Reports a missing For statement in a region, with no token position. The English and localized
 * texts are constant.
 */
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Programming
{
    public sealed class ErrorMissingFor : ErrorProgramming
    {
        public override string OriginalMessage
        {
            get { return "The For statement is missing."; }
        }

        public ErrorMissingFor(string regionId)
            : base(regionId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorMissingFor; }
        }
    }
}
