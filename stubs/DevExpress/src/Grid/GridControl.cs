// Stand-in for DevExpress WPF Grid: GridControl shows its ItemsSource as a table (a WPF DataGrid) with one
// column per GridColumn (FieldName bound, Header shown); FocusedRowHandle is the selected row; its View
// (TableView) holds the table's options.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Xpf.Grid
{
    [ContentProperty("Columns")]
    public class GridControl : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(GridControl), new PropertyMetadata(null, OnItemsSourceChanged));

        /// <summary>
        /// Here -1 means no row and a handle is just the DataGrid's selected index, while in
        /// DevExpress negative handles name group rows and no row is GridControl.InvalidRowHandle.
        /// </summary>
        public static readonly DependencyProperty FocusedRowHandleProperty = DependencyProperty.Register(
            "FocusedRowHandle", typeof(int), typeof(GridControl),
            new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnFocusedRowHandleChanged));

        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register(
            "View", typeof(TableView), typeof(GridControl), new PropertyMetadata(null, OnViewChanged));

        private readonly DataGrid dataGrid = new DataGrid
        {
            AutoGenerateColumns = false,
            CanUserAddRows = false,
            CanUserDeleteRows = false
        };

        public GridControl()
        {
            Columns = new ObservableCollection<GridColumn>();
            Columns.CollectionChanged += OnColumnsChanged;
            dataGrid.SelectionChanged += (sender, e) =>
            {
                if (e.OriginalSource == dataGrid)
                    FocusedRowHandle = dataGrid.SelectedIndex;
            };
            Content = dataGrid;
        }

        public ObservableCollection<GridColumn> Columns { get; }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>The index of the focused (selected) row, -1 for none.</summary>
        public int FocusedRowHandle
        {
            get { return (int)GetValue(FocusedRowHandleProperty); }
            set { SetValue(FocusedRowHandleProperty, value); }
        }

        public TableView View
        {
            get { return (TableView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        internal DataGrid DataGrid
        {
            get { return dataGrid; }
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((GridControl)d).dataGrid.ItemsSource = (IEnumerable)e.NewValue;
        }

        private static void OnFocusedRowHandleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            if (grid.dataGrid.SelectedIndex != (int)e.NewValue)
                grid.dataGrid.SelectedIndex = (int)e.NewValue;
        }

        private static void OnViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            var oldView = e.OldValue as TableView;
            if (oldView != null)
                oldView.Grid = null;
            var view = e.NewValue as TableView;
            if (view != null)
                view.Grid = grid;
        }

        /// <summary>
        /// Each change rebuilds every column from the GridColumn values of that moment as an
        /// editable text column. DevExpress instead follows later FieldName or Header changes and
        /// picks the editor by the field's type, such as a check box for a Boolean field.
        /// </summary>
        private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            dataGrid.Columns.Clear();
            foreach (GridColumn column in Columns)
            {
                dataGrid.Columns.Add(new DataGridTextColumn
                {
                    Header = column.Header,
                    Binding = new Binding(column.FieldName) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }
                });
            }
        }
    }

    [RuntimeNameProperty("Name")]
    public class GridColumn : DependencyObject
    {
        public string Name { get; set; }

        public string FieldName { get; set; }

        public object Header { get; set; }
    }

    /// <summary>The table options of a GridControl.</summary>
    [RuntimeNameProperty("Name")]
    public class TableView : DependencyObject
    {
        private bool autoWidth;
        private bool showGroupPanel = true;

        public string Name { get; set; }

        /// <summary>Columns share the grid's width.</summary>
        public bool AutoWidth
        {
            get { return autoWidth; }
            set { autoWidth = value; Apply(); }
        }

        /// <summary>DataGrid has no group panel; kept as the option's value only.</summary>
        public bool ShowGroupPanel
        {
            get { return showGroupPanel; }
            set { showGroupPanel = value; }
        }

        internal GridControl Grid
        {
            get { return grid; }
            set { grid = value; Apply(); }
        }

        private GridControl grid;

        /// <summary>Gives the keyboard focus to the table.</summary>
        public bool Focus()
        {
            return grid != null && grid.DataGrid.Focus();
        }

        private void Apply()
        {
            if (grid != null)
                grid.DataGrid.ColumnWidth = autoWidth ? new DataGridLength(1, DataGridLengthUnitType.Star) : DataGridLength.Auto;
        }
    }
}
