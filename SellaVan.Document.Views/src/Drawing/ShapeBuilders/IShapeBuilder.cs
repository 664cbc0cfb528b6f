namespace SellaVan.Document.Views.Regions.Drawing.ShapeBuilders
{
    using System.Windows;
    using System.Windows.Shapes;

    /// <summary>
    /// Interface for Shape builders.
    /// </summary>
    public interface IShapeBuilder
    {
        FrameworkElement Get();
    }
}
