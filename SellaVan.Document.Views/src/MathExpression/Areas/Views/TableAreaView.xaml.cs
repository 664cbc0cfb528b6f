/*
 * Code-behind for a DataGrid whose items are rows of FrameworkElement controls, one per column. It
 * numbers row headers from 1 as rows load. A linear search maps a control back to its row and
 * column, either to scroll that cell into view or to refit that column's width.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Linq;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public partial class TableAreaView: UserControl
    {
        public TableAreaView() 
        {
            this.InitializeComponent();
            // GetIndex is zero-based, so the first row shows 1.
            this.dataGrid.LoadingRow += (sender, e) => { e.Row.Header = e.Row.GetIndex() + 1; };
        }

        private bool TryDetermineCell(FrameworkElement control, out object outItem, out DataGridColumn outColumn)
        {
            // Each item must be an ObservableCollection<FrameworkElement> with at least as many
            // entries as there are columns. The first match wins, and a control found in no row
            // returns false.
            foreach (ObservableCollection<FrameworkElement> rowContent in this.dataGrid.ItemsSource.Cast<ObservableCollection<FrameworkElement>>())
            {
                for (int index = 0; index < this.dataGrid.Columns.Count; index++)
                {
                    if (rowContent[index].Equals(control))
                    {
                        outItem = rowContent;
                        outColumn = this.dataGrid.Columns[index];
                        return true;
                    }
                }
            }

            outItem = null;
            outColumn = null;
            return false;
        }

        public void CellBringIntoView(FrameworkElement control)
        {
            if (control == null)
            {
                return;
            }

            object rowItem;
            DataGridColumn column;

            if (this.TryDetermineCell(control, out rowItem, out column))
            {
                this.dataGrid.ScrollIntoView(rowItem, column);
            }
        }

        public void ResizeColumnWidths(FrameworkElement control)
        {
            if (control == null)
            {
                return;
            }

            object rowItem;
            DataGridColumn column;
            
            if (this.TryDetermineCell(control, out rowItem, out column))
            {
                // Pinning the current width first makes the later Auto assignment a real change,
                // so the column is measured again and can shrink to fit its content.
                column.Width = column.ActualWidth;
                column.Width = DataGridLength.Auto;
            }
        }
    }
}
