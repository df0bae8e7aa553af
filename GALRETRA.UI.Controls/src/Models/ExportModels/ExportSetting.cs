/*
 * Holds one export configuration that is saved as a table row and edited through data binding:
 * which data types to export, how often and at which times of day, where files go, and whether
 * output is split by trading unit. Several settings are stored as flat strings, namely
 * comma-separated type names, comma-separated times and a JSON array of units. Unmapped typed
 * views parse these strings on every read and rewrite them on every assignment. Most setters raise
 * the static ExportSettingChanged event with the property name, and the two commands edit the time
 * list by reading a copy, changing it and assigning it back.
 */
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GALRETRA.UI.Controls.Models.ExportModels
{
    [Table]
    public class ExportSetting : NotifyPropertyChanged
    {
        #region Field
        private bool exportByTradeUnit;
        private string exportDatas;
        private bool isRunning;
        private ExportType exportType;
        private bool isExportCover;
        private ExportModel exportModel;
        private int exportInterval;
        private bool isExportByDate;
        /// <summary>
        /// Defaults to an Exports folder under the application's base directory.
        /// </summary>
        private string exportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Exports");
        #endregion
        /// <summary>
        /// 数据库主键Id
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; } = Guid.NewGuid().ToString();
        /// <summary>
        /// Persisted text behind ExportTimes; it starts as the single time 16:00:00.
        /// </summary>
        public string ExportTimeString { get; set; } = new TimeSpan(16, 0, 0).ToString();
        public ExportSetting()
        {
            AddExportTimeCommand = new RelayCommand<TimeSpan>(DoAddExportTimeCommand);
            DeleteExportTimeCommand = new RelayCommand<TimeSpan>(DoDeleteExportTimeCommand);
        }
        #region Event
        /// <summary>
        /// Static, so one subscriber hears changes from every instance; the arguments tell which
        /// instance changed and which property.
        /// </summary>
        public static event Action<ExportSetting, string> ExportSettingChanged;
        #endregion

        #region Property
        /// <summary>
        /// 是否分单元 默认否
        /// </summary>
        public bool ExportByTradeUnit
        {
            get => exportByTradeUnit;
            set
            {
                exportByTradeUnit = value;
                RaiseExportSettingChanged();
                RaisePropertyChanged(nameof(ExportByTradeUnit));
            }
        }
        /// <summary>
        /// 导出模式
        /// </summary>
        public ExportModel ExportModel
        {
            get => exportModel;
            set
            {
                exportModel = value;
                RaiseExportSettingChanged();
                RaisePropertyChanged(nameof(ExportModel));
            }
        }
        /// <summary>
        /// 导出频率 (分钟单位)
        /// </summary>
        [ColumnDefaultValue(1)]
        public int ExportInterval
        {
            get => exportInterval;
            set
            {
                exportInterval = value;
                RaiseExportSettingChanged();
                RaisePropertyChanged(nameof(ExportInterval));
            }
        }
        /// <summary>
        /// 导出数据类型  中间以逗号分隔
        /// </summary>
        public string ExportDatas
        {
            get => exportDatas;
            set
            {
                exportDatas = value;
                // Raises only the static event, not PropertyChanged; when reached through the
                // ExportTypes setter the reported name is still ExportDatas, because
                // CallerMemberName takes the direct caller.
                RaiseExportSettingChanged();
            }
        }
        /// <summary>
        /// 导出数据类
        /// </summary>
        [NotMapped]
        public IEnumerable<Type> ExportTypes
        {
            // Each comma-separated name is resolved with Type.GetType, and a name it cannot
            // resolve yields null; the query is lazy, so every enumeration splits and resolves
            // again.
            get => ExportDatas?.Split(',').Select((i) => Type.GetType(i));
            set
            {
                ExportDatas = string.Join(",", value?.Select((i) => i.FullName));
            }
        }
        /// <summary>
        /// 导出时间点列表
        /// </summary>
        [NotMapped]
        public List<TimeSpan> ExportTimes
        {
            get
            {
                // Times are parsed and sorted on each read, so callers see ascending times even
                // though the stored text keeps insertion order; TimeSpan.Parse throws on a piece
                // that is not a valid time.
                if (!ExportTimeString.IsEmpty())
                {
                    return ExportTimeString?.Split(',').Select((i) => TimeSpan.Parse(i)).OrderBy((i) => i).ToList();
                }

                return new List<TimeSpan>();
            }
            set
            {
                // Each TimeSpan is written in its default text form, e.g. 09:30 and 16:00 become
                // "09:30:00,16:00:00".
                ExportTimeString = string.Join(",", value);
                RaisePropertyChanged(nameof(ExportTimes));
                RaiseExportSettingChanged();
            }
        }
        /// <summary>
        /// 导出路径
        /// </summary>
        public string ExportPath
        {
            get => exportPath;
            set
            {
                exportPath = value;
                RaiseExportSettingChanged();
                RaisePropertyChanged(nameof(ExportPath));
            }
        }

        /// <summary>
        /// 模拟交易用户名
        /// </summary>
        public int UserName
        {
            get; set;
        }
        /// <summary>
        /// 可交易交易单元
        /// </summary>
        public string TradeUnits
        {
            get; set;
        }
        /// <summary>
        /// 可交易交易单元
        /// </summary>
        [NotMapped]
        public List<int> TradeUnitList
        {
            // Deserializes TradeUnits on every read, so changing the returned list has no effect
            // until it is assigned back.
            get => JsonHelper.ToObject<List<int>>(TradeUnits);
            set
            {
                // Compact JSON, e.g. units 1001 and 1002 are stored as "[1001,1002]"; only the
                // static event is raised, naming TradeUnitList.
                TradeUnits = JsonHelper.ToJson(value, Formatting.None);
                RaiseExportSettingChanged(nameof(TradeUnitList));
            }
        }
        /// <summary>
        /// 导出是否正在运行
        /// </summary>
        public bool IsRunning
        {
            get => isRunning;
            set
            {
                isRunning = value;
                RaiseExportSettingChanged(nameof(IsRunning));
            }
        }
        /// <summary>
        /// 是否覆盖导出 默认true
        /// </summary>
        [ColumnDefaultValue(true)]

        public bool IsExportCover
        {
            get => isExportCover;
            set
            {
                isExportCover = value;
                RaiseExportSettingChanged(nameof(IsExportCover));
            }
        }
        /// <summary>
        /// 是否根据日期导出到历史文件 默认true
        /// </summary>
        [ColumnDefaultValue(true)]
        public bool IsExportByDate
        {
            get => isExportByDate;
            set
            {
                isExportByDate = value;
                RaiseExportSettingChanged(nameof(IsExportByDate));
            }
        }
        /// <summary>
        /// 导出方式
        /// </summary>
        public ExportType ExportType
        {
            get => exportType;
            // Goes through the base Set helper and, unlike the other setters, does not raise
            // ExportSettingChanged.
            set => Set(() => ExportType, ref exportType, value);
        }
        #endregion

        #region Command
        /// <summary>
        /// 添加导出时间命令
        /// </summary>
        [NotMapped]
        public RelayCommand<TimeSpan> AddExportTimeCommand { get; }
        /// <summary>
        /// 删除导出时间命令
        /// </summary>
        [NotMapped]
        public RelayCommand<TimeSpan> DeleteExportTimeCommand { get; set; }
        private void DoAddExportTimeCommand(TimeSpan timeSpan)
        {
            // ExportTimes hands back a fresh list, so the change only sticks because the list is
            // assigned back, which rewrites ExportTimeString and raises both notifications.
            // Example: stored "16:00:00" plus 09:30 is saved as "16:00:00,09:30:00" and read back
            // as 09:30, 16:00.
            var list = ExportTimes;
            if (!list.Contains(timeSpan))
            {
                list.Add(timeSpan);
                ExportTimes = list;
            }
            else
            {
                // A duplicate time leaves the setting unchanged.
                Toast.Show($"导出时间已包含:[{timeSpan}]");
            }
        }
        private void DoDeleteExportTimeCommand(TimeSpan timeSpan)
        {
            var list = ExportTimes;
            // Removing a time that is not listed does nothing and raises no notification.
            if (list.Contains(timeSpan))
            {
                list.Remove(timeSpan);
                ExportTimes = list;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Without an argument the compiler supplies the calling member's name, so property setters
        /// report their own name.
        /// </summary>
        private void RaiseExportSettingChanged([CallerMemberName] string propertyName = null)
        {
            ExportSettingChanged?.Invoke(this, propertyName);
        } 
        #endregion
    }
}
