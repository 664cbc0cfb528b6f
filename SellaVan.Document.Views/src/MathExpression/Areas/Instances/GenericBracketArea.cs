/*
 * Bracket area holding one child in slot 0, which the constructor seeds with an EditableTextArea.
 * Contents reads and writes that slot through the Areas indexer. ReplaceControlAtIndex puts the
 * child's control into the BracketAreaViewC's Content whatever the index is.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using System.Windows;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    public sealed class GenericBracketArea : StaticContainerArea, IBracketArea
    {
        private const int ContentsPosition = 0;

        public GenericBracketArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = new BracketAreaViewC();
            this.Areas.Add(new EditableTextArea(expression));
        }

        public Area Contents
        {
            get
            {
                return this.Areas[ContentsPosition];
            }
            set
            {
                this.Areas[ContentsPosition] = value;
            }
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            ((BracketAreaViewC)this.Content).Content = control;
        }
    }
}
