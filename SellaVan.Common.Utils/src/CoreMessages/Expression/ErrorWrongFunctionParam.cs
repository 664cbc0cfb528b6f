/*
 * Reports a wrong number of parameters passed to a function, over a token range. The function name
 * is public and read-only for callers. The expected and actual counts are not kept, so only the
 * name appears in either text.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorWrongFunctionParam : ErrorExpression
    {
        public string FunctionName { get; private set; }

        public override string OriginalMessage
        {
            get { return String.Format("The number of parameters passed to function \"{0}\" is wrong.", FunctionName); }
        }

        public ErrorWrongFunctionParam(string regionId, Guid startTokenId, Guid endTokenId, string functionName)
            : base(regionId, startTokenId, endTokenId)
        {
            FunctionName = functionName;
        }

        public override string Message
        {
            get { return string.Format(Resources.ErrorWrongFunctionParam, FunctionName); }
        }
    }
}
