/*
 * A view layout row keyed by a fresh GUID string as its Chloe primary key, and a login-wait
 * counter per database file starting at 1.
 */
using System;

namespace GALRETRA.UI.Framework.Models
{
    public class ViewLayout
    {
        [Chloe.Annotations.ColumnAttribute(IsPrimaryKey = true)]
        public string ID { get; set; } = Guid.NewGuid().ToString();
        public string Layout { get; set; }
    }
    public class WaitLogin
    {
        public DBFileType DBFileType { get; set; }

        public long Count { get; set; } = 1;
    }
}
