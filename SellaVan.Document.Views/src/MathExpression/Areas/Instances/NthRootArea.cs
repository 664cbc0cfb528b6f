/*
 * Two-slot area: slot 0 (DegreePosition) holds the degree and slot 1 (RadicandPosition) holds the
 * radicand, both seeded with an EditableTextArea in that order. ReplaceControlAtIndex sends slot 0
 * to degreeContainer and any other index to radicandContainer of the NthRootAreaView.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;
using System.Windows;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class NthRootArea : StaticContainerArea
    {
        private const int DegreePosition = 0;
        private const int RadicandPosition = 1;

        private readonly NthRootAreaView nthRootAreaView;

        public NthRootArea(IMathExpressionAreas expression)
            : base(expression)
        {
            nthRootAreaView = new NthRootAreaView();
            this.Content = nthRootAreaView;
            this.Areas.Add(new EditableTextArea(expression)); 
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            ContentControl container = index == DegreePosition ? nthRootAreaView.degreeContainer : nthRootAreaView.radicandContainer;
            container.Content = control;
        }
    }
}
