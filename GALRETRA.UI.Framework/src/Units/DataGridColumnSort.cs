/*
 * Persists one data grid's column order as a row keyed by grid name; Sort parses or rewrites the
 * JSON text held in Sorts.
 */
using Chloe.Annotations;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Framework.Units
{
    [Table]
    public class DataGridColumnSort
    {
        [Column(IsPrimaryKey = true)]
        public string DataGridName { get; set; }
        [NotMapped]
        public int[] Sort { get { return JsonHelper.ToObject<int[]>(Sorts); } set { Sorts = JsonHelper.ToJson(value); } }
        public string Sorts { get; set; }
    }
}
