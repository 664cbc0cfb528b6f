/*
 * Reports an undefined variable over a start-to-end token range. For example, the name x gives The
 * variable "x" is undefined. in English, and Message passes the same name to the localized
 * resource format.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public sealed class ErrorUndefinedVariable : ErrorExpression
    {
        private string VariableName { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("The variable \"{0}\" is undefined.", VariableName); }
        }

        public ErrorUndefinedVariable(string regionId, Guid startTokenId, Guid endTokenId, string variableName)
            : base(regionId, startTokenId, endTokenId)
        {
            VariableName = variableName;
        }

        public override string Message
        {
            get { return String.Format(Resources.ErrorUndefinedVariable, VariableName); }
        }
    }
}
