/*
 * Base adorner for selection handles. It keeps the canvas and two vectors: Offset, the pending
 * move, and Resize, the pending size change. Both dependency properties are registered with
 * AffectsMeasure, so setting either one re-measures the adorner, and subclasses turn the values
 * into the view's layout there.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using SellaVan.Common.Surface;
using SellaVan.Document.Views.Helpers;

namespace SellaVan.Document.Model.Selection.Selection
{
    abstract class AbstractSelectionBounds : ComplexAdorner
    {
        protected AbstractSelectionBounds(UIElement adornedElement, ICanvasSurface canvas)
            : base(adornedElement)
        {
            Canvas = canvas;
        }

        protected ICanvasSurface Canvas { get; private set; }

        #region Dependency properties

        /// <summary>
        /// The backing fields are static, so each property is registered once. The values are still
        /// stored per instance through GetValue and SetValue.
        /// </summary>
        private static readonly DependencyProperty OffsetProperty =
            DependencyProperty.RegisterAttached("Offset", typeof(Vector), typeof(MovableSelectionBounds), new FrameworkPropertyMetadata(default(Vector), FrameworkPropertyMetadataOptions.AffectsMeasure));

        private static readonly DependencyProperty ResizeProperty =
         DependencyProperty.RegisterAttached("Resize", typeof(Vector), typeof(SelectionBounds), new FrameworkPropertyMetadata(default(Vector), FrameworkPropertyMetadataOptions.AffectsMeasure));

        public Vector Offset
        {
            get { return (Vector)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }

        /// <summary>
        /// Resize is virtual so a subclass can replace the dependency property;
        /// MovableSelectionBounds swaps it for a plain property that triggers no measure.
        /// </summary>
        public virtual Vector Resize
        {
            get { return (Vector)GetValue(ResizeProperty); }
            set { SetValue(ResizeProperty, value); }
        }

        #endregion

    }
}
