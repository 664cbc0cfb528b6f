/*
 * Draws a message arrow as two geometries: an arrowhead cap and a polyline body.
 * UpdateArrowGeometry first builds the cap from the arrow points. It then moves the points' region
 * to the cap's base so the body stops where the head begins, and turns the remaining points into
 * one open polyline figure. Both geometries are kept in attached dependency properties registered
 * with AffectsRender, so setting them through the private wrappers schedules a redraw.
 */
namespace SellaVan.Document.Views.Messages.Views
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
    using SellaVan.Document.Views.Regions.Drawing.Arrows;

    /// <summary>
    /// Interaction logic for ArrowView.xaml
    /// </summary>
    public partial class ArrowView : UserControl
    {
        public ArrowView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Update the geometry of the arrow to point at the 
        /// specified <paramref name="arrowPoints"/>
        /// </summary>
        /// <param name="arrowPoints">Points at which to draw the arrow</param>
        internal void UpdateArrowGeometry(MessageArrowPoints arrowPoints)
        {
            // Get the arrow head
            var arrow = ArrowheadBuilder.GetArrowHead(SellaVan.Common.Drawing.ArrowheadStyle.MessageStyle, arrowPoints.Center, arrowPoints.Region, 3D, 1D);

            // Set the cap geometry
            CapGeometry = new PathGeometry(new[] { arrow.Get() });

            // Remove the arrow cap
            arrowPoints.Region = arrow.ArrowBase;

            // Update the line
            var points = arrowPoints.ToList();

            // The first point becomes the figure's start point and the rest become the polyline,
            // so the list must hold at least one point or the indexing below throws.
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = points[0];
            // Dropping the start point keeps it from being repeated as the first polyline vertex;
            // for example, points A, B, C give start A and a segment through B and C.
            points.Remove(points[0]);

            // The true argument makes the polyline stroked.
            pathFigure.Segments.Add(new PolyLineSegment(points, true));
            // A new PathGeometry is assigned on every call, so the property value changes and
            // AffectsRender takes effect.
            LineGeometry = new PathGeometry
                               {
                                   Figures = {pathFigure}
                               };
        }

        /// <summary>
        /// Registered as attached, so the static Get and Set helpers work on any DependencyObject;
        /// the value stays null until UpdateArrowGeometry first runs.
        /// </summary>
        public static readonly DependencyProperty LineGeometryProperty =
                DependencyProperty.RegisterAttached(
                "LineGeometry",
                typeof(PathGeometry),
                typeof(ArrowView),
                new FrameworkPropertyMetadata(
                        null, // default value
                        FrameworkPropertyMetadataOptions.AffectsRender)); // redraw this parent when this property changes

        /// <summary>
        /// Private instance wrapper that reads and writes the attached value on this control.
        /// </summary>
        private PathGeometry LineGeometry
        {
            get { return GetLineGeometry(this); }
            set { SetLineGeometry(this, value); }
        }

        public static PathGeometry GetLineGeometry(DependencyObject obj)
        {
            return (PathGeometry)obj.GetValue(LineGeometryProperty);
        }
        public static void SetLineGeometry(DependencyObject obj, PathGeometry value)
        {
            obj.SetValue(LineGeometryProperty, value);
        }

        /// <summary>
        /// Holds the arrowhead built by UpdateArrowGeometry and uses the same registration as the
        /// line geometry.
        /// </summary>
        public static readonly DependencyProperty CapGeometryProperty =
                DependencyProperty.RegisterAttached(
                "CapGeometry",
                typeof(PathGeometry),
                typeof(ArrowView),
                new FrameworkPropertyMetadata(
                        null, // default value
                        FrameworkPropertyMetadataOptions.AffectsRender)); // redraw this parent when this property changes

        private PathGeometry CapGeometry
        {
            get { return GetCapGeometry(this); }
            set { SetCapGeometry(this, value); }
        }

        public static PathGeometry GetCapGeometry(DependencyObject obj)
        {
            return (PathGeometry)obj.GetValue(CapGeometryProperty);
        }
        public static void SetCapGeometry(DependencyObject obj, PathGeometry value)
        {
            obj.SetValue(CapGeometryProperty, value);
        }

    }
}
