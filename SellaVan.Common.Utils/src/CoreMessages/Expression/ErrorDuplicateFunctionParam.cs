/*
 * Reports a function definition that lists the same parameter name twice, with the function name
 * first and the parameter name second in both texts. Unlike most messages here, the two names are
 * public read-only properties and the class is not sealed, so callers and subclasses can read
 * them.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public class ErrorDuplicateFunctionParam : ErrorExpression
    {
        public string FunctionName { get; private set; }

        public string ParamName { get; private set; }

        public ErrorDuplicateFunctionParam(string regionId, Guid startTokenId, Guid endTokenId, string functionName, string paramName)
            : base(regionId, startTokenId, endTokenId)
        {
            FunctionName = functionName;
            ParamName = paramName;
        }

        public override string OriginalMessage
        {
            get { return String.Format("The function \"{0}\" contains dupliacate parameter \"{1}\".", FunctionName, ParamName); }
        }

        public override string Message
        {
            get { return string.Format(Resources.ErrorDuplicateFunctionParam, FunctionName, ParamName); }
        }
    }
}
