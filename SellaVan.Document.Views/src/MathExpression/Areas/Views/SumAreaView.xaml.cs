/*
 * Lays out a sum expression by handing both layout passes to SumAndProductHelper with the counter,
 * start, end, body, operation sign and equal sign parts. The base measure runs first so those
 * parts already have desired sizes.
 */
using System.Windows;
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Helpers;
using SellaVan.Document.Views.Regions.MathExpression.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    /// <summary>
    /// Interaction logic for SumAreaView.xaml
    /// </summary>
    public partial class SumAreaView
    {
        public SumAreaView()
        {
            this.InitializeComponent();
        }

        protected override Size MeasureOverride(Size constraint)
        {
            base.MeasureOverride(constraint);

            return SumAndProductHelper.GetSize(this, this.counterContainer, this.startContainer, this.endContainer, this.bodyContainer, this.operationSign, this.equalSign);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            // The helper positions the parts; this view then claims the full offered bounds as its
            // arranged size.
            SumAndProductHelper.ArrangeChildren(this, arrangeBounds, this.counterContainer, this.startContainer, this.endContainer, this.bodyContainer, this.operationSign, this.equalSign);

            return arrangeBounds;
        }
    }
}
