/*
 * Reports a missing file for a region. Message returns the English OriginalMessage unchanged, so
 * this text is not localized.
 */
namespace SellaVan.Common.Utils.CoreMessages.Reference
{
    public class ErrorFileMissing : CoreMessage
    {
        public ErrorFileMissing(string regionId) : base(regionId)
        {
        }

        public override string OriginalMessage
        {
            get { return "File is missing"; }
        }

        public override string Message
        {
            get { return OriginalMessage; }
        }
    }
}
