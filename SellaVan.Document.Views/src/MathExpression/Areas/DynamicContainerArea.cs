/*
 * Keeps a WPF panel's children in step with a container's child areas. Inserting adds the child's
 * Content at the same index, removing takes it out by reference, and replacing does both.
 * ChildrenPanel defaults to Content cast to Panel, so a subclass must either set a Panel as
 * Content or override ChildrenPanel.
 */
using System.Windows;
using System.Windows.Controls;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    /// <summary>
    /// A container whose children come and go; by default they are shown in the view panel.
    /// </summary>
    public abstract class DynamicContainerArea : ContainerArea
    {
        protected DynamicContainerArea(IMathExpressionAreas expression) : base(expression)
        {
        }

        protected virtual Panel ChildrenPanel
        {
            get { return (Panel)Content; }
        }

        protected virtual void AddControlAtIndex(int index, FrameworkElement control)
        {
            ChildrenPanel.Children.Insert(index, control);
        }

        protected virtual void RemoveControl(FrameworkElement control)
        {
            ChildrenPanel.Children.Remove(control);
        }

        internal override void OnAreaInserted(int index, Area area)
        {
            AddControlAtIndex(index, area.Content);
        }

        internal override void OnAreaRemoved(int index, Area area)
        {
            RemoveControl(area.Content);
        }

        internal override void OnAreaReplaced(int index, Area oldArea, Area newArea)
        {
            // Remove first, then insert at the index, so the new control takes the old one's slot:
            // with the old control at 1 in [a, old, c], removal gives [a, c] and insertion gives
            // [a, new, c].
            RemoveControl(oldArea.Content);
            AddControlAtIndex(index, newArea.Content);
        }
    }
}
