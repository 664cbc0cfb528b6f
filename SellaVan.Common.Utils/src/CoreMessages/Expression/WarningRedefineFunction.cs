/*
 * Warns that an expression redefines a function that was defined earlier. As a warning, it marks
 * one token by id instead of a start and end range. The function name fills both the English and
 * the localized text.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public class WarningRedefineFunction : WarningExpression
    {
        private string FunctionName { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("The expression redefines a previously defined function \"{0}\".", FunctionName); }
        }

        public WarningRedefineFunction(string regionId, Guid tokenId, string functionName)
            : base(regionId, tokenId)
        {
            FunctionName = functionName;
        }

        public override string Message
        {
            get { return string.Format(Resources.WarningRedefineFunction, FunctionName); }
        }
    }
}
