/*
 * Warns that an expression redefines a variable that was defined earlier. It points at a single
 * token id rather than a token range, and the variable name is inserted into both the English and
 * the localized text.
 */
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Expression
{
    public class WarningRedefineVariable : WarningExpression
    {
        private string VariableName { get; set; }

        public override string OriginalMessage
        {
            get { return String.Format("The expression redefines a previously defined variable \"{0}\".", VariableName); }
        }

        public WarningRedefineVariable(string regionId, Guid tokenId, string variableName)
            : base(regionId, tokenId)
        {
            VariableName = variableName;
        }

        public override string Message
        {
            get { return string.Format(Resources.WarningRedefineVariable, VariableName); }
        }
    }
}
