/*
 * Reports an If statement whose condition is not a number, for a whole region with no token ids.
 * Both texts are fixed.
 */
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Programming
{
    public sealed class ErrorIncorrectConditionFormat : ErrorProgramming
    {
        public override string OriginalMessage
        {
            get { return "The condition in the If statement should be a number."; }
        }

        public ErrorIncorrectConditionFormat(string regionId)
            : base(regionId)
        {
        }

        public override string Message
        {
            get { return Resources.ErrorIncorrectConditionFormat; }
        }
    }
}
