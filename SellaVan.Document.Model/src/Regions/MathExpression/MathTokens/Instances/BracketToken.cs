/*
 * Bracket group whose content is a linear container. ShowClosingBracket starts true, and
 * CloseBracket passes this token and the flag to the manager rather than setting the property
 * itself.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class BracketToken : LinearContainerToken, IBracketToken
    {
        public BracketToken(IExpressionManager manager)
            : base(manager)
        {
            ShowClosingBracket = true;
        }


        public bool ShowClosingBracket
        {
            get;
            set;
        }

        public void CloseBracket(bool bracketClosed)
        {
            Manager.CloseBracket(this, bracketClosed);
        }
    }
}
