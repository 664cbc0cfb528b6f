/*
 * Reports a missing EndIf statement for a region. It takes only the region id, so both message
 * texts are fixed.
 */
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Programming
{
    public sealed class ErrorMissingEndIf : ErrorProgramming
    {
        public override string OriginalMessage
        {
            get { return "The EndIf statement is missing."; }
        }

        public ErrorMissingEndIf(string regionId)
            : base(regionId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorMissingEndIf; }
        }
    }
}
