using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 勾选列：每行一个勾选框，与行的选中状态相同；表头勾选框全选或全不选。
    /// </summary>
    public class DataGridColumnCheckBox : DataGridColumn
    {
        private readonly CheckBox headerCheckBox = new CheckBox { HorizontalAlignment = HorizontalAlignment.Center };
        private DataGrid hookedDataGrid;

        public DataGridColumnCheckBox()
        {
            Header = headerCheckBox;
            CanUserSort = false;
            CanUserResize = false;
            headerCheckBox.Click += (sender, e) =>
            {
                if (headerCheckBox.IsChecked == true)
                    DataGridOwner?.SelectAll();
                else
                    DataGridOwner?.UnselectAll();
            };
        }

        /// <summary>
        /// Static, so it fires for every grid; handlers check the grid. Carries the number of
        /// selected rows.
        /// </summary>
        public static event Action<DataGrid, int> SelectedCountChanged;

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            HookDataGrid();
            var checkBox = new CheckBox
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(DataGridRow.IsSelected))
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(DataGridRow), 1),
                Mode = BindingMode.TwoWay
            });
            return checkBox;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return GenerateElement(cell, dataItem);
        }

        /// <summary>
        /// The owner grid is known only once the column is in it, so the grid is hooked when the
        /// first cell is made.
        /// </summary>
        private void HookDataGrid()
        {
            if (hookedDataGrid == DataGridOwner)
                return;
            if (hookedDataGrid != null)
                hookedDataGrid.SelectionChanged -= DataGrid_SelectionChanged;
            hookedDataGrid = DataGridOwner;
            if (hookedDataGrid != null)
                hookedDataGrid.SelectionChanged += DataGrid_SelectionChanged;
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes of lists inside cells bubble up here too.
            if (e.OriginalSource != sender)
                return;
            var dataGrid = (DataGrid)sender;
            int count = dataGrid.SelectedItems.Count;
            headerCheckBox.IsChecked = count == 0 ? false : count == dataGrid.Items.Count ? true : null;
            SelectedCountChanged?.Invoke(dataGrid, count);
        }
    }
}
