using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.CSS
{
    public static class DataGridUnit
    {
        /// <summary>
        /// The column's binding: a bound column's own Binding, else the SortMemberPath as a path.
        /// Null when the column has neither.
        /// </summary>
        public static Binding ToBingding(this DataGridColumn column)
        {
            if ((column as DataGridBoundColumn)?.Binding is Binding binding)
            {
                return binding;
            }
            if (!string.IsNullOrEmpty(column?.SortMemberPath))
            {
                return new Binding(column.SortMemberPath);
            }
            return null;
        }
    }
}
