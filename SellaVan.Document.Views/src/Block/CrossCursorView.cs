using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.Block
{
    /// <summary>
    /// The cross cursor: a cross centred on the view's top left corner, whose arms are as long
    /// as the view is high.
    /// </summary>
    public class CrossCursorView : Canvas, IRegionView
    {
        private const double ArmLength = 6;

        public CrossCursorView()
        {
            Width = ArmLength;
            Height = ArmLength;
            Focusable = true;
            FocusVisualStyle = null;
            Children.Add(new Line { X1 = -ArmLength, Y1 = 0, X2 = ArmLength, Y2 = 0, Stroke = Brushes.Red, StrokeThickness = 1 });
            Children.Add(new Line { X1 = 0, Y1 = -ArmLength, X2 = 0, Y2 = ArmLength, Stroke = Brushes.Red, StrokeThickness = 1 });
        }

        public IRegion Region { get; private set; }

        public void Initialize(IRegion region)
        {
            Region = region;
        }
    }
}
