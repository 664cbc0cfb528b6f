/*
 * Bracketed grid of rows × columns editable cells. The constructor wraps a MatriceAreaView grid in
 * a BracketAreaViewC, adds one row and column definition per row and column, and then adds one
 * EditableTextArea per cell. Cells are addressed by a flat row-major index, which
 * ReplaceControlAtIndex turns into a grid position.
 */
using System.Windows;
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class MatriceArea : StaticContainerArea, IBracketArea
    {
        private MatriceAreaView MatriceView { get; set; }
        private int Rows { get; set; }
        private int Columns { get; set; }

        public MatriceArea(IMathExpressionAreas expression, int rows, int columns)
            : base(expression)
        {
            this.MatriceView = new MatriceAreaView();
            this.Rows = rows;
            this.Columns = columns;
            this.Content = new BracketAreaViewC { Content = this.MatriceView };
            for (int i = 0; i < Rows; i++)
                MatriceView.RowDefinitions.Add(new RowDefinition() { });
            for (int i = 0; i < Columns; i++)
                MatriceView.ColumnDefinitions.Add(new ColumnDefinition() { });
            for (int i = 0; i < Rows * Columns; i++)
            {
                Area cell = new EditableTextArea(this.Expression);
                this.Areas.Add(cell);
            }
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            // Row-major mapping: with 3 columns, index 7 gives row 7 / 3 = 2 and column 7 % 3 = 1.
            int rowNum = index / Columns;
            int colNum = index % Columns;
            // Each control is wrapped in a centred Decorator with 3-unit side margins, and the
            // decorator, not the control, gets the grid position.
            var decorator = new Decorator
                                {
                                    Child = control,
                                    HorizontalAlignment = HorizontalAlignment.Center,
                                    VerticalAlignment = VerticalAlignment.Center,
                                    Margin = new Thickness(3, 0, 3, 0),
                                };

            // An index already present is replaced in place and a new index is inserted, so the
            // order of Children matches the flat cell index.
            if (MatriceView.Children.Count > index)
                MatriceView.Children.RemoveAt(index);
            MatriceView.Children.Insert(index, decorator);
            Grid.SetRow(decorator, rowNum);
            Grid.SetColumn(decorator, colNum);
        }
    }
}
