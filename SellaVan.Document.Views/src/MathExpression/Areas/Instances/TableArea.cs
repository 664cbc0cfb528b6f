/*
 * Presents a rows × columns grid of editable cells through a WPF DataGrid. Cell controls live in
 * TableItems, a list of rows set as the grid's ItemsSource, and each generated column binds its
 * cell to one position within a row. ReplaceControlAtIndex maps a flat row-major index into that
 * structure and moves the size and bring-into-view handlers onto the new control. Width and Height
 * live on dataGridResizer, and resizing it makes the expression refresh its token properties.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Utils;
using System.Windows;
using System.Windows.Media;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class TableArea : StaticContainerArea, ITableArea
    {
        /// <summary>
        /// Compared with the previous size in CellContentSizeChanged so that a cell's first layout
        /// is skipped.
        /// </summary>
        private static readonly Size ZeroSize = new Size(0, 0);
        private TableAreaView TableView { get; set; }
        private int RowCount { get; set; }
        private int ColumnCount { get; set; }
        /// <summary>
        /// One inner list per table row, each with one slot per column; slots start null until
        /// ReplaceControlAtIndex fills them.
        /// </summary>
        private ObservableCollection<ObservableCollection<FrameworkElement>> TableItems { get; set; }

        /// <summary>
        /// Both dimensions read and write dataGridResizer, so the NaN constructor default leaves
        /// that size to WPF layout.
        /// </summary>
        public double Width { 
            get { return TableView.dataGridResizer.Width; }
            private set { TableView.dataGridResizer.Width = value; }
        }

        public double Height { 
            get { return TableView.dataGridResizer.Height; }
            private set { TableView.dataGridResizer.Height = value; }
        }

        public TableArea(IMathExpressionAreas expression, int rowCount, int columnCount, double width = Double.NaN, double height = Double.NaN) : base(expression)
        {
            this.TableView = new TableAreaView();
            this.RowCount = rowCount;
            this.ColumnCount = columnCount;
            this.Width = width;
            this.Height = height;
            // TableItems must exist with every slot before any cell control is stored, because
            // ReplaceControlAtIndex indexes into it directly.
            this.TableItems = CreateTableItems(RowCount, ColumnCount);
            CreateDataGridColumns(this.TableView.dataGrid, ColumnCount);
            this.TableView.dataGrid.ItemsSource = this.TableItems;
            this.TableView.dataGrid.PreviewMouseDown += (s, e) => { this.DataGridPreviewMouseDown(s, e); };
            this.TableView.dataGridResizer.SizeChanged += (sender, e) => { ((IMathExpressionRegion)this.Expression).UpdateTokensProperties(); };
            this.Content = this.TableView;
            for (int i = 0; i < RowCount * ColumnCount; i++)
            {
                Area cell = new EditableTextArea(this.Expression);
                this.Areas.Add(cell);
            }
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            // Row-major mapping: with 4 columns, index 9 gives row 9 / 4 = 2 and column 9 % 4 = 1.
            int rowNumb = index / ColumnCount;
            int colNumb = index % ColumnCount;
            FrameworkElement tableItem = TableItems[rowNumb][colNumb];
            // The handlers are detached from the old control first, so a replaced control no
            // longer drives column resizing or scrolling for this table.
            if (tableItem != null)
            {
                tableItem.SizeChanged -= CellContentSizeChanged;
                tableItem.RequestBringIntoView -= CellContentRequestBringIntoView;
            }
            // Replacing an element of the inner ObservableCollection raises an indexer change,
            // which the column's "[i]" binding picks up to show the new control.
            this.TableItems[rowNumb][colNumb] = control;
            if (control != null)
            {
                control.SizeChanged += CellContentSizeChanged;
                control.RequestBringIntoView += CellContentRequestBringIntoView;
            }
        }

        private static ObservableCollection<ObservableCollection<FrameworkElement>> CreateTableItems(int rowCount, int columnCount)
        {
            var tableItems = new ObservableCollection<ObservableCollection<FrameworkElement>>();
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                ObservableCollection<FrameworkElement> row = new ObservableCollection<FrameworkElement>();
                for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
                {
                    row.Add(null);
                }
                tableItems.Add(row);
            }
            return tableItems;
        }

        /// <summary>
        /// Rebuilds the columns from scratch. Column i gets a template whose ContentControl binds
        /// Content to the row's element [i], centred, with 2-unit side margins and not focusable,
        /// and its header shows i + 1.
        /// </summary>
        private static void CreateDataGridColumns(DataGrid tableAreaView, int columnCount)
        {
            tableAreaView.Columns.Clear();
            for (int colInd = 0; colInd < columnCount; colInd++)
            {
                var cellContentControl = new FrameworkElementFactory(typeof(ContentControl));
                cellContentControl.SetValue(ContentControl.ContentProperty, new System.Windows.Data.Binding(string.Format("[{0}]", colInd)));
                cellContentControl.SetValue(ContentControl.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center);
                cellContentControl.SetValue(ContentControl.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);
                cellContentControl.SetValue(ContentControl.MarginProperty, new Thickness(2, 0, 2, 0));
                cellContentControl.SetValue(ContentControl.FocusableProperty, false);
                var cellContentTemplate = new DataTemplate { VisualTree = cellContentControl };
                var templateColumn = new DataGridTemplateColumn { Header = (colInd + 1).ToString(), CellTemplate = cellContentTemplate, Width = DataGridLength.Auto };
                tableAreaView.Columns.Add(templateColumn);
            }
        }
        private void CellContentSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Ignores the first layout from zero size and any change that leaves the width alone.
            // Otherwise it resizes the columns for that cell and stops the event.
            if (e.PreviousSize.Equals(ZeroSize) || !e.WidthChanged)
                return;
            this.TableView.ResizeColumnWidths(sender as FrameworkElement);
            e.Handled = true;
        }
        /// <summary>
        /// The table view scrolls to the cell itself, and the event is marked handled so the
        /// request goes no further.
        /// </summary>
        private void CellContentRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            this.TableView.CellBringIntoView(sender as FrameworkElement);
            e.Handled = true;
        }
        private void DataGridPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Acts only on a single click with no modifier keys while the left or right button is
            // down.
            if (e.ClickCount != 1 || Keyboard.Modifiers != ModifierKeys.None || !(e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed))
                return;
            // Gives the expression focus when another region is active on the active document's
            // canvas.
            IRegion activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
            if (activeRegion != this.Expression)
                (this.Expression as IRegion).Focus();
            // A press on a scroll bar inside the grid stops after the focus step, so scrolling is
            // not sent as a click.
            ScrollBar visualParent = TableArea.FindVisualParent<ScrollBar>(e.OriginalSource as DependencyObject);
            if (visualParent != null)
                return;
            // Only left presses are forwarded, with the position measured relative to the
            // expression region's content.
            if (e.LeftButton == MouseButtonState.Pressed)
                FactoryLibrary.Factory<IMathExpressionCommandFactory>().MouseClick.Execute((IMathExpressionRegion)this.Expression, e.GetPosition((this.Expression as IRegion).Content));
        }
        /// <summary>
        /// Climbs through visual parents, or through logical parents for non-visual nodes, until it
        /// meets an object of exactly type TParentItem. Subtypes do not match, and the walk yields
        /// null past the root.
        /// </summary>
        private static TParentItem FindVisualParent<TParentItem>(DependencyObject obj) where TParentItem : DependencyObject
        {
            while (obj != null && !obj.GetType().Equals(typeof(TParentItem)))
            {
                if (obj is Visual)
                    obj = VisualTreeHelper.GetParent(obj);
                else
                    obj = LogicalTreeHelper.GetParent(obj);
            }
            return obj as TParentItem;
        }
    }
}
