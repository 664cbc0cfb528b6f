/*
 * Reports a missing Next statement for a region, located only by region id. Its English and
 * localized texts are constant.
 */
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Programming
{
    public sealed class ErrorMissingNext : ErrorProgramming
    {
        public override string OriginalMessage
        {
            get { return "The Next statement is missing."; }
        }

        public ErrorMissingNext(string regionId)
            : base(regionId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorMissingNext; }
        }
    }
}
