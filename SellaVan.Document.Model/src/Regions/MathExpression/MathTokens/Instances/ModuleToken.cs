/*
 * Single-slot container whose only child, created as a TextToken without text, is exposed as Value
 * at index 0.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class ModuleToken : StaticContainerToken, IModuleToken
    {
        public ModuleToken(IExpressionManager manager)
            : base(manager)
        {
            Tokens.Add(new TextToken(Manager));
        }


        public IMathToken Value
        {
            get { return Tokens[0]; }
        }
    }
}
