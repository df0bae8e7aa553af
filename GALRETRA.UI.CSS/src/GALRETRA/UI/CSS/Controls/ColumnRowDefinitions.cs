/*
 * Takes a snapshot of a WPF Grid's column and row sizing (length, minimum, maximum) so it can be
 * compared with the grid later and written back to it. Each Definition holds one column's
 * Width/MinWidth/MaxWidth or one row's Height/MinHeight/MaxHeight under shared names, so columns
 * and rows compare the same way. The == operator checks the counts first and then each position in
 * order. SetGrid copies the stored values back onto a grid by index through the SetValue
 * extensions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.CSS.Controls
{
    internal class ColumnRowDefinitions
    {
        /// <summary>
        /// Kept in the grid's own column order, because == and SetGrid both match entries by index.
        /// </summary>
        private List<Definition> columnDefinitions;
        private List<Definition> rowDefinitions;

        public ColumnRowDefinitions(Grid grid)
        {
            columnDefinitions = grid.ColumnDefinitions.Select(i => new Definition(i)).ToList();
            rowDefinitions = grid.RowDefinitions.Select(i => new Definition(i)).ToList();
        }

        /// <summary>
        /// Lets a Grid be used where a snapshot is expected, as in `snapshot != grid`. Each
        /// conversion reads the grid's current definitions into a new object.
        /// </summary>
        public static implicit operator ColumnRowDefinitions(Grid grid)
        {
            return new ColumnRowDefinitions(grid);
        }

        public static bool operator !=(ColumnRowDefinitions columnRowDefinitions, ColumnRowDefinitions columnRowDefinitions1)
        {
            return !(columnRowDefinitions == columnRowDefinitions1);
        }

        /// <summary>
        /// Both operands must be non-null, since their lists are read directly. Two snapshots are
        /// equal only when they have the same number of columns and rows and each pair at the same
        /// index matches on length, minimum and maximum. For example, columns with minimums [0,
        /// 200] and [0, 250] differ at index 1.
        /// </summary>
        public static bool operator ==(ColumnRowDefinitions columnRowDefinitions, ColumnRowDefinitions columnRowDefinitions1)
        {
            if (columnRowDefinitions.columnDefinitions.Count != columnRowDefinitions1.columnDefinitions.Count ||
                columnRowDefinitions.rowDefinitions.Count != columnRowDefinitions1.rowDefinitions.Count)
            {
                return false;
            }

            for (var i = 0; i < columnRowDefinitions.columnDefinitions.Count; i++)
            {
                if (columnRowDefinitions.columnDefinitions[i] != columnRowDefinitions1.columnDefinitions[i])
                {
                    return false;
                }
            }

            for (var i = 0; i < columnRowDefinitions.rowDefinitions.Count; i++)
            {
                if (columnRowDefinitions.rowDefinitions[i] != columnRowDefinitions1.rowDefinitions[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A null grid is ignored. The grid must have no more columns or rows than the snapshot,
        /// because each grid index is looked up in the stored lists. Extra stored entries are left
        /// unused.
        /// </summary>
        public void SetGrid(Grid grid)
        {
            if (grid == null)
            {
                return;
            }

            for (var i = 0; i < grid.ColumnDefinitions.Count; i++)
            {
                grid.ColumnDefinitions[i].SetValue(columnDefinitions[i]);
            }

            for (var i = 0; i < grid.RowDefinitions.Count; i++)
            {
                grid.RowDefinitions[i].SetValue(rowDefinitions[i]);
            }
        }

        public override bool Equals(object obj)
        {
            return obj is ColumnRowDefinitions definitions &&
                   EqualityComparer<List<Definition>>.Default.Equals(columnDefinitions, definitions.columnDefinitions) &&
                   EqualityComparer<List<Definition>>.Default.Equals(rowDefinitions, definitions.rowDefinitions);
        }

        public override int GetHashCode()
        {
            var hashCode = -1731048318;
            hashCode = hashCode * -1521134295 + EqualityComparer<List<Definition>>.Default.GetHashCode(columnDefinitions);
            hashCode = hashCode * -1521134295 + EqualityComparer<List<Definition>>.Default.GetHashCode(rowDefinitions);
            return hashCode;
        }
    }

    /// <summary>
    /// Value type, so the copies held in the lists stay fixed when the grid's definitions change
    /// later.
    /// </summary>
    internal struct Definition
    {
        public Definition(ColumnDefinition definition)
        {
            // Assigning default first sets every backing field, which a struct constructor must do
            // before it can call the property setters below.
            this = default;
            Value = definition.Width;
            MinValue = definition.MinWidth;
            MaxValue = definition.MaxWidth;
        }

        public Definition(RowDefinition definition)
        {
            this = default;
            Value = definition.Height;
            MinValue = definition.MinHeight;
            MaxValue = definition.MaxHeight;
        }

        public GridLength Value { get; set; }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public static bool operator !=(Definition definition, Definition definition1)
        {
            return !(definition == definition1);
        }

        /// <summary>
        /// GridLength equality compares both the number and the unit type, so 2* and 2 pixels
        /// differ. Minimum and maximum use plain double comparison, where positive infinity equals
        /// itself.
        /// </summary>
        public static bool operator ==(Definition definition, Definition definition1)
        {
            return definition.Value == definition1.Value && definition.MinValue == definition1.MinValue && definition.MaxValue == definition1.MaxValue;
        }

        public static implicit operator Definition(ColumnDefinition definition)
        {
            return new Definition(definition);
        }

        public static implicit operator Definition(RowDefinition definition)
        {
            return new Definition(definition);
        }

        public override bool Equals(object obj)
        {
            return obj is Definition definition && Value == definition.Value && MinValue == definition.MinValue && MaxValue == definition.MaxValue;
        }

        public override int GetHashCode()
        {
            var hashCode = 1962655580;
            hashCode = hashCode * -1521134295 + Value.GetHashCode();
            hashCode = hashCode * -1521134295 + MinValue.GetHashCode();
            hashCode = hashCode * -1521134295 + MaxValue.GetHashCode();
            return hashCode;
        }
    }
}
