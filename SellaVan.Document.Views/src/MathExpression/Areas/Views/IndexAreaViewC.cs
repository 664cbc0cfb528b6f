/*
 * Shows a base beside an index shrunk by IndexScale, in a horizontal StackPanel with the base
 * top-aligned and the index bottom-aligned. MeasureOverride makes room for the index to hang below
 * the base and publishes a BaseLine that follows the base, so HorizontalContainerView aligns the
 * base. Each measure also sets IndexScale to 1 on index views nested inside the index, so an index
 * of an index is shrunk only once.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class IndexAreaViewC : UserControl
    {
        public static readonly DependencyProperty IndexScaleProperty = DependencyProperty.Register("IndexScale", typeof(double), typeof(IndexAreaViewC), new PropertyMetadata(0.9));
        public double IndexScale { get { return (double)GetValue(IndexScaleProperty); } set { SetValue(IndexScaleProperty, value); } }

        public ContentControl IndexContainer { get; private set; }

        public ContentControl MatrixContainer { get; private set; }

        public IndexAreaViewC()
        {
            Focusable = false;

            StackPanel sp = new StackPanel() { Orientation = Orientation.Horizontal };
            MatrixContainer = new ContentControl()
            {
                VerticalAlignment = VerticalAlignment.Top,
                Focusable = false

            };

            ScaleTransform st = new ScaleTransform();
            // This is used as a LayoutTransform, so the index is measured at its scaled size.
            BindingOperations.SetBinding(st, ScaleTransform.ScaleXProperty, new Binding("IndexScale") { Source = this });
            BindingOperations.SetBinding(st, ScaleTransform.ScaleYProperty, new Binding("IndexScale") { Source = this });

            IndexContainer = new ContentControl()
            {
                VerticalAlignment = VerticalAlignment.Bottom,
                Focusable = false,
                LayoutTransform = st
            };

            sp.Children.Add(MatrixContainer);
            sp.Children.Add(IndexContainer);

            AddChild(sp);
        }

        private static void UpdateIndexScale(IndexAreaViewC parentView)
        {
            if (parentView.IndexContainer.HasContent)
            {
                IEnumerable<IndexAreaViewC> children =
                    HorizontalContainerView.GetChildrenOfType<IndexAreaViewC>(parentView.IndexContainer.Content as DependencyObject);

                foreach (IndexAreaViewC child in children)
                {
                    child.IndexScale = 1;
                    UpdateIndexScale(child);
                }
            }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            Size size = base.MeasureOverride(constraint);

            Size matrixSize = MatrixContainer.DesiredSize;

            // Example: a base 20 high and an index 16 high give 10 + 16 = 26, taller than the
            // stack's 20. The view therefore grows to 26 and the index spans 10 to 26.
            double indexHeight = matrixSize.Height * 0.5 + IndexContainer.DesiredSize.Height;
            if (indexHeight > size.Height)
                size.Height = indexHeight;

            double matrixBaseLine = HorizontalContainerView.GetBaseLineInternal(MatrixContainer.Content as FrameworkElement);

            // With a base baseline of 10, the shared line sits 20 - 10 = 10 below the top, so this
            // view's baseline is 26 - 10 = 16.
            HorizontalContainerView.SetBaseLine(this, size.Height - (MatrixContainer.DesiredSize.Height - matrixBaseLine));
            UpdateIndexScale(this);

            return size;
        }
    }
}
