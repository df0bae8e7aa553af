/*
 * A persisted per-screen setting for timed exports, mapped to a table through Chloe's Table and
 * Column annotations. Each instance gets a new GUID string as its key. Type holds the full runtime
 * type name of the owning screen. Path, time and the on/off switch raise change notifications for
 * binding.
 */
using System;
using System.IO;
using Chloe.Annotations;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 查询界面定时导出设置，每个界面类型一行
    /// </summary>
    [Table]
    public class QueryTimeExportSetting : NotifyPropertyChanged
    {
        /// <summary>
        /// By default, exports go to an Exports folder under the application's base directory.
        /// </summary>
        private string exportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Exports");
        /// <summary>
        /// The default export time is 16:00:00.
        /// </summary>
        private TimeSpan exportTimeSpan = new TimeSpan(16, 0, 0);
        private bool isStart;

        public QueryTimeExportSetting()
        {
        }

        /// <summary>
        /// The row belongs to the owner's runtime type.
        /// </summary>
        public QueryTimeExportSetting(object owner)
        {
            // A derived class gives its own full name, so each concrete screen type gets its own
            // setting row.
            Type = owner.GetType().FullName;
        }

        /// <summary>
        /// 数据库主键Id
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// 界面类型全名
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 导出路径
        /// </summary>
        public string ExportPath
        {
            get => exportPath;
            set => Set(() => ExportPath, ref exportPath, value);
        }

        /// <summary>
        /// 导出时间
        /// </summary>
        public TimeSpan ExportTimeSpan
        {
            get => exportTimeSpan;
            set => Set(() => ExportTimeSpan, ref exportTimeSpan, value);
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsStart
        {
            get => isStart;
            set => Set(() => IsStart, ref isStart, value);
        }
    }
}
