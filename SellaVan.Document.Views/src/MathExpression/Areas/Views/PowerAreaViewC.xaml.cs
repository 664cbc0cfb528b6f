/*
 * Lays out a power with the base at the bottom left and the exponent at the top right, scaled down
 * by ExponentScale through a layout transform. Measure makes room for the raised exponent, takes
 * the baseline from the base, and then sets the scale of any power views nested inside the
 * exponent to 1, so nesting does not shrink them again.
 */
#region Using-Anweisungen
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
#endregion

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public sealed class PowerAreaViewC : UserControl
    {

		#region dependency properties

        /// <summary>
        /// Gets or sets the exponent scale.
        /// </summary>
        /// <value>The exponent scale.</value>
        public double ExponentScale
        {
            get { return (double) GetValue(ExponentScaleProperty); }
            set { SetValue(ExponentScaleProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="ExponentScaleProperty"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ExponentScaleProperty =
            DependencyProperty.Register("ExponentScale", typeof (double), typeof (PowerAreaViewC),
                                        new PropertyMetadata(0.9));

        #endregion

		#region properties

		//-------------------MantisaContainer-------------------
        public ContentControl MantisaContainer { get; private set; }

		//-------------------ExponentContainer-------------------
        public ContentControl ExponentContainer { get; private set; }

        #endregion

		#region constructors

        public PowerAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            var panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;

            MantisaContainer = new ContentControl {VerticalAlignment = VerticalAlignment.Bottom, Focusable = false};

            var transform = new ScaleTransform();
            // Both axes bind to ExponentScale with this control as source, so one property change
            // rescales the exponent uniformly.
            BindingOperations.SetBinding(transform,
                                         ScaleTransform.ScaleXProperty,
                                         new Binding("ExponentScale") {Source = this});
            BindingOperations.SetBinding(transform,
                                         ScaleTransform.ScaleYProperty,
                                         new Binding("ExponentScale") {Source = this});

            ExponentContainer = new ContentControl
                                {
                                    VerticalAlignment = VerticalAlignment.Top,
                                    Focusable = false,
                                    LayoutTransform = transform
                                };

            panel.Children.Add(MantisaContainer);
            panel.Children.Add(ExponentContainer);

            AddChild(panel);
        }

        #endregion

        #region methods

        /// <summary>
        /// Set exponent scale for children 
        /// </summary>
        /// <param name="parentView"></param>
        private static void UpdateExponentScale(PowerAreaViewC parentView)
        {
            // Recursion stops at a power whose exponent is empty. Each power view that
            // GetChildrenOfType returns for the exponent content gets scale 1, because the outer
            // transform already shrinks everything inside it; the call then repeats for that
            // child's own exponent.
            if (parentView.ExponentContainer.HasContent)
            {
                IEnumerable<PowerAreaViewC> childrenOfType =
                    HorizontalContainerView.GetChildrenOfType<PowerAreaViewC>(parentView.ExponentContainer.Content as DependencyObject);

                foreach (PowerAreaViewC child in childrenOfType)
                {
                    child.ExponentScale = 1;
                    UpdateExponentScale(child);
                }
            }
        }

		#endregion

        #region overrides

        protected override Size MeasureOverride(Size constraint)
        {
            var desiredSize = base.MeasureOverride(constraint);

            var size = MantisaContainer.DesiredSize;

            // Ensure that the panel is as tall as the mantisa + space for exponent
            double desiredHeight = (size.Height*0.5) + ExponentContainer.DesiredSize.Height;
            if (desiredHeight > desiredSize.Height)
            {
                desiredSize.Height = desiredHeight;
            }

            // Set the baseline for this control
            double baseLine = HorizontalContainerView.GetBaseLineInternal(MantisaContainer.Content as FrameworkElement);
            HorizontalContainerView.SetBaseLine(this, baseLine);

            // Runs on every measure, after this control's own size is known; it changes only
            // nested powers, never this control's ExponentScale.
            UpdateExponentScale(this);

            return desiredSize;
        }
        #endregion
    }
}
