/*
 * Reports a function that is undefined, over the given token range. The function name is kept
 * privately and fills both the quoted place in the English text and the first argument of the
 * localized format.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorUndefinedFunction : ErrorExpression
    {
        private string FunctionName { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("The function \"{0}\" is undefined.", FunctionName); }
        }

        public ErrorUndefinedFunction(string regionId, Guid startTokenId, Guid endTokenId, string functionName)
            : base(regionId, startTokenId, endTokenId)
        {
            FunctionName = functionName;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorUndefinedFunction, FunctionName); }
        }
    }
}
