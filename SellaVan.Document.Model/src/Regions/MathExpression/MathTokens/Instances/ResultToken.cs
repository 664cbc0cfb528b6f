/*
 * Container token with one TextToken child, created in the constructor and read back as Contents
 * at slot 0; this class offers no way to swap that child.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class ResultToken : StaticContainerToken, IResultToken
    {
        #region Constructor

        public ResultToken(IExpressionManager manager)
            : base(manager)
        {
            Tokens.Add(new TextToken(manager));
        }

        #endregion

        #region IResultToken Members

        public IMathToken Contents
        {
            get { return Tokens[0]; }
        }

        #endregion
    }
}
