/*
 * Abstract base for the areas of a math expression. Each area gets a fresh Guid at construction
 * and keeps its owning expression and an optional parent container. It also gives subclasses
 * helpers to reach the expression's view and to convert interface references back to this type.
 */
using System;
using SellaVan.Common.Utils;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    public abstract class Area : IArea
    {
        IContainerArea IArea.Parent { get { return Parent; } }

        protected Area(IMathExpressionAreas expression)
        {
            Expression = expression;
            Id = Guid.NewGuid();
        }

        public virtual FrameworkElement Content { get; protected set; }
        public Guid Id { get; private set; }
        public ContainerArea Parent { get; set; }
        public IMathExpressionAreas Expression { get; private set; }

        protected Pen pinkPen = new Pen(Brushes.Pink, 1);

        protected MathExpressionViewC MathExpressionControl
        {
            // Throws InvalidCastException when the expression's content is a non-null object of
            // another type.
            get { return (MathExpressionViewC)Expression.Content; }
        }

        protected Area GetArea(IArea iArea)
        {
            // A null argument, or any IArea that does not derive from this class, leads to the
            // ArgumentException.
            Area area = iArea as Area;

            if (area == null)
            {
                throw new ArgumentException("Invalid area type", "iArea");
            }

            return area;
        }
    }
}
