using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    /// <summary>
    /// The grid of a matrix shown between brackets: one cell per element, rows and columns added by its area.
    /// </summary>
    public class MatriceAreaView : Grid
    {
        public MatriceAreaView()
        {
            Focusable = false;
        }
    }
}
