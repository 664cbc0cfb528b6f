/*
 * Shows an evaluation sign followed by a result in a horizontal container, aligning them by
 * passing baselines upward while measuring.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class EvaluationResultAreaViewC : ContentControl
    {
        public HorizontalContainerView InnerContainer { get; private set; } //Horizontal Container for Visual Children
        public Decorator InnerContent { get; private set; }

        public EvaluationResultAreaViewC()
        {
            var sign = new EvaluationSignAreaViewC();
            InnerContent = new Decorator();
            InnerContainer = new HorizontalContainerView();
            InnerContainer.Children.Add(sign);
            InnerContainer.Children.Add(InnerContent);
            Content = InnerContainer;
            Background = Brushes.Transparent;
            Focusable = false;

        }

        protected override Size MeasureOverride(Size constraint)
        {
            // Order matters: the decorator is measured first so its child's baseline is known,
            // that baseline is attached to the decorator, and the container is invalidated and
            // re-measured so it aligns to the new value; only then is the container's baseline
            // copied to this control.
            InnerContent.Measure(constraint);
            double baseLine = HorizontalContainerView.GetBaseLineInternal(InnerContent.Child);
            HorizontalContainerView.SetBaseLine(InnerContent, baseLine);            
            InnerContainer.InvalidateMeasure();
            InnerContainer.Measure(constraint);
            baseLine = HorizontalContainerView.GetBaseLineInternal(InnerContainer);
            HorizontalContainerView.SetBaseLine(this, baseLine);            
            return base.MeasureOverride(constraint);
        }
    }
}
