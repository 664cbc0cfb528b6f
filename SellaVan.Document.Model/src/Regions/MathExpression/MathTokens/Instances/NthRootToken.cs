/*
 * Container token holding exactly two child TextTokens created in its constructor: Degree reads
 * slot 0 and Radicand reads slot 1, and this class offers no way to replace either one.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class NthRootToken : StaticContainerToken, INthRootToken
    {
        #region Constructor

        public NthRootToken(IExpressionManager manager)
            : base(manager)
        {
            // The order of these adds fixes the slots: the first becomes Degree and the second
            // becomes Radicand.
            Tokens.Add(new TextToken(Manager));
            Tokens.Add(new TextToken(Manager));
        }

        #endregion

        #region INthRootToken Members

        public IMathToken Degree
        {
            get { return Tokens[0]; }
        }

        #endregion

        #region INthRootToken Members

        public IMathToken Radicand
        {
            get { return Tokens[1]; }
        }

        #endregion
    }
}
