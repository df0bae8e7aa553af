/*
 * Runs scheduled export of report data to Excel or CSV files, using a settings record stored per
 * user in a local SQLite table. The constructor finds every concrete IExport type, loads or
 * creates the user's ExportSetting, restores the saved selections and subscribes to change events,
 * so that selection edits are written back into the setting and each setting change is saved.
 * Start runs a background loop, either at listed times of day or at a fixed interval. On each run,
 * Export calls every selected exporter through reflection, and ExportExcel turns its rows into a
 * header plus value lists for ExportXlsx or ExportCsv.
 */
using ClosedXML.Excel;
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GALRETRA.UI.Controls.Models.ExportModels
{
    public class ExportManager
    {
        /// <summary>
        /// Created lazily by Instance on first access; every later access returns the same object,
        /// and with it the same setting and lists.
        /// </summary>
        private static ExportManager instance;

        /// <summary>
        /// Caches one converter instance per converter type, so ExportExcel creates each converter
        /// once and reuses it for every cell and every later export.
        /// </summary>
        private Dictionary<Type, IExportConverter> converterMap = new Dictionary<Type, IExportConverter>();

        /// <summary>
        /// Any exception is logged and swallowed, so the instance can end up only partly
        /// initialised, with later lists or the event subscriptions missing.
        /// </summary>
        private ExportManager()
        {
            try
            {
                ExportTypes = LinqExtend.Enums<ExportType>(this).ToList();
                ExportModelList = LinqExtend.Enums<ExportModel>(this).ToList();

                ExportItemList = new List<ExportItem>();
                // Only the assembly that defines IExport is scanned, and every non-abstract type
                // in it that is assignable to IExport becomes one ExportItem.
                Assembly assembly = Assembly.GetAssembly(typeof(IExport));
                foreach (Type type in assembly.GetTypes())
                {
                    if (typeof(IExport).IsAssignableFrom(type) && !type.IsAbstract)
                    {
                        ExportItemList.Add(new ExportItem(type));
                    }
                }

                SqliteHelper.Instance(DBFileType.Durable).CreateTable<ExportSetting>();
                ExportSetting = SqliteHelper.Instance(DBFileType.Durable).Query<ExportSetting>(i => i.UserName == LoginInfo.UserName);
                // When no row matches the current user, any rows for that user are deleted first
                // so that exactly one fresh setting row is added.
                if (ExportSetting == null)
                {
                    SqliteHelper.Instance(DBFileType.Durable).Delete<ExportSetting>(i => i.UserName == LoginInfo.UserName);

                    ExportSetting = new ExportSetting
                    {
                        UserName = LoginInfo.UserName
                    };
                    SqliteHelper.Instance(DBFileType.Durable).Add(ExportSetting, false);
                }
                foreach (ExportItem exportItem in ExportItemList)
                {
                    // A null saved list counts as nothing selected, so every item starts
                    // unselected.
                    exportItem.IsSelected = ExportSetting.ExportTypes?.Contains(exportItem.Type) ?? false;
                }

                ExportTradeUnitList = DataCoach.Instance.GetDataList<CsrAccount>().Select(i =>
                {
                    return new ExportTradeUnit(i);
                }).ToList();
                foreach (ExportTradeUnit exportTradeUnit in ExportTradeUnitList)
                {
                    exportTradeUnit.IsSelected = ExportSetting.TradeUnitList?.Contains(exportTradeUnit.TradeUnit) ?? false;
                }

                // The handlers are attached only after the selections are restored, so restoring
                // them does not rewrite the setting.
                ExportItem.SelectedChanged += new Action<ExportItem, bool>(ExportItem_SelectedChanged);
                ExportTradeUnit.SelectedChanged += new Action<ExportTradeUnit, bool>(ExportTradeUnit_SelectedChanged);
                ExportSetting.ExportSettingChanged += new Action<ExportSetting, string>(ExportSetting_ExportSettingChanged);
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }

        /// <summary>
        /// The constructor runs on the first call, which also loads the setting from the database.
        /// </summary>
        public static ExportManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ExportManager();
                }

                return instance;
            }
        }

        public List<ExportTradeUnit> ExportTradeUnitList { get; set; }

        public List<ExportItem> ExportItemList { get; set; }

        public List<ExportModel> ExportModelList { get; set; }

        public ExportSetting ExportSetting { get; set; }

        public List<ExportType> ExportTypes { get; set; }

        public TimeSpan ExportTime { get; set; } = new TimeSpan(16, 00, 00);

        private RelayCommand selectPath;

        private bool isRunning;

        /// <summary>
        /// Every Start increments this counter. A loop keeps running only while the value it
        /// captured at launch is still current, so a newer Start ends every older loop.
        /// </summary>
        private int runGeneration;

        public ICommand SelectPath
        {
            get
            {
                if (selectPath == null)
                {
                    selectPath = new RelayCommand(PerformSelectPath);
                }
                return selectPath;
            }
        }

        public void Init()
        {
            Start();
        }

        /// <summary>
        /// Rebuilds the setting's whole trade-unit list from the current flags rather than adding
        /// or removing the one changed unit, and duplicate units appear only once.
        /// </summary>
        private void ExportTradeUnit_SelectedChanged(ExportTradeUnit exportTradeUnit, bool isSelected)
        {
            ExportSetting.TradeUnitList = ExportTradeUnitList.Where(i => i.IsSelected).Select(i => i.TradeUnit).Distinct().ToList();
        }

        /// <summary>
        /// Every setting change is saved, whichever property changed.
        /// </summary>
        private void ExportSetting_ExportSettingChanged(ExportSetting exportSetting, string propertyName)
        {
            SqliteHelper.Instance(DBFileType.Durable).Update(ExportSetting, false);

            // Any change other than IsRunning turning on clears the flag. This does not end a
            // running loop by itself, but it lets the next Start launch a new loop, whose higher
            // generation makes the old one exit at its next check.
            if (exportSetting.IsRunning && propertyName == nameof(ExportSetting.IsRunning))
            {
                Start();
            }
            else
            {
                isRunning = false;
            }
        }

        /// <summary>
        /// The loop checks ExportSetting.IsRunning on each pass. Setting it false, or a later
        /// Start launching a newer loop, is what stops the loop.
        /// </summary>
        private void Start()
        {
            if (!isRunning)
            {
                int generation = System.Threading.Interlocked.Increment(ref runGeneration);
                Task.Run(() =>
                {
                    try
                    {
                        // The model is read once at launch, so switching between TimeList and
                        // TimeInterval takes effect only when a new loop starts.
                        switch (ExportSetting.ExportModel)
                        {
                            case ExportModel.TimeList:
                                {
                                    List<TimeSpan> exportTimes = new List<TimeSpan>(ExportSetting.ExportTimes);
                                    List<TimeSpan> complateTimes = new List<TimeSpan>();
                                    DateTime runDate = DateTime.Today;
                                    isRunning = true;
                                    while (ExportSetting.IsRunning && generation == System.Threading.Volatile.Read(ref runGeneration))
                                    {
                                        // Every time already passed today leads to a single
                                        // export. For example, with times 09:00 and 15:00 and a
                                        // start at 10:00, the first pass exports once for 09:00
                                        // and the 15:00 export comes on the first pass after
                                        // 15:00.
                                        if (exportTimes.Any(i => i < DateTime.Now.TimeOfDay))
                                        {
                                            try
                                            {
                                                var removeTimes = exportTimes.Where(i => i < DateTime.Now.TimeOfDay);
                                                complateTimes.AddRange(removeTimes);
                                                exportTimes.RemoveRange(removeTimes);

                                                Export();
                                            }
                                            catch (Exception ex)
                                            {
                                                AppLog.ShellLogger.Error(ex);
                                            }
                                        }
                                        // The loop polls every 5 seconds, so an export can start
                                        // up to about 5 seconds after its listed time.
                                        System.Threading.Thread.Sleep(5 * 1000);
                                        // Times are re-read on each pass, so times edited while
                                        // running are picked up. Completed times stay excluded for
                                        // the rest of the day.
                                        if (DateTime.Today != runDate)
                                        {
                                            runDate = DateTime.Today;
                                            complateTimes.Clear();
                                        }
                                        exportTimes = new List<TimeSpan>(ExportSetting.ExportTimes.Where(i => !complateTimes.Contains(i)));
                                    }
                                    break;
                                }
                            case ExportModel.TimeInterval:
                                isRunning = true;
                                while (ExportSetting.IsRunning && generation == System.Threading.Volatile.Read(ref runGeneration))
                                {
                                    // Exports at once on entry and then after every pause.
                                    // Stopping is checked only after the pause, so with
                                    // ExportInterval set to 60 the loop sleeps 60,000 ms and may
                                    // take up to a minute to exit.
                                    Export();
                                    System.Threading.Thread.Sleep(1000 * ExportSetting.ExportInterval);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLog.ShellLogger.Error(ex);
                    }
                    finally
                    {
                        // Resetting the flag here lets Start launch a new task after the loop
                        // ends. Only the newest loop resets it, so an older loop ending late
                        // cannot clear the flag of one still running.
                        if (generation == System.Threading.Volatile.Read(ref runGeneration))
                        {
                            isRunning = false;
                        }
                    }
                });
            }
        }

        private void ExportItem_SelectedChanged(ExportItem exportItem, bool isSelected)
        {
            // Like the trade-unit handler, this rebuilds the selected type list from every item's
            // flag.
            ExportSetting.ExportTypes = ExportItemList.Where(i => i.IsSelected).Select(i => i.Type).Distinct();
        }

        private void Export()
        {
            // A folder named after today's date is created under ExportPath on every run, even
            // when files are not written into dated folders.
            string dir = Path.Combine(ExportSetting.ExportPath, DateTime.Now.ToString("yyyy-MM-dd"));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            foreach (ExportItem exportItem in ExportItemList.Where(i => i.IsSelected))
            {
                try
                {

                    string title = exportItem.Name;
                    var export = Activator.CreateInstance(exportItem.Type).As<IExport>();
                    // Every known trade unit is passed to the exporter, not just the selected
                    // ones; the selection filters only which results are written in per-unit mode.
                    export.TradeUnits = ExportTradeUnitList.Select(i => i.TradeUnit).ToList();

                    // Export is found by name on the concrete type and invoked through reflection.
                    // The result is used dynamically as a map keyed by trade unit, with row
                    // collections as values.
                    dynamic map = exportItem.Type.GetMethod(nameof(export.Export)).Invoke(export, new object[] { ExportSetting.ExportByTradeUnit });
                    // Per-unit output needs both the setting and the exporter's support. In that
                    // case each selected unit that has a key in the map gets its own file, named
                    // such as "Name_Unit".
                    if (ExportSetting.ExportByTradeUnit && export.EnableGroupByUnit)
                    {
                        foreach (ExportTradeUnit exportTradeUnit in ExportTradeUnitList)
                        {

                            if (exportTradeUnit.IsSelected && map.ContainsKey(exportTradeUnit.TradeUnit))
                            {
                                string exportTitle = $@"{title}_{exportTradeUnit.TradeUnit}";
                                Type type = exportItem.Type;
                                var datas = (IEnumerable<dynamic>)map[exportTradeUnit.TradeUnit];
                                ExportExcel(exportTitle, type, datas);
                            }
                        }
                    }
                    else
                    {
                        string exportTitle = title ?? "";
                        Type type = exportItem.Type;
                        // In all other cases only the Value of the map's first entry is written.
                        // If the map is empty, the rows are null and the file holds only the
                        // header.
                        var datas = (IEnumerable<dynamic>)((IEnumerable)(map)).Cast<dynamic>().FirstOrDefault()?.Value;
                        ExportExcel(exportTitle, type, datas);
                    }
                }
                catch (Exception ex)
                {
                    // A failure affects only this item: it is shown and logged, and the loop goes
                    // on with the remaining selected items.
                    Toast.Show($"[{exportItem.Name}]导出失败:{ex.Message}");
                    AppLog.ShellLogger.Error(ex);
                }
            }
            // The completion toast appears only in interval mode.
            if (ExportSetting.ExportModel == ExportModel.TimeInterval)
            {
                Toast.Show($"自动导出完成");
            }
        }

        private void ExportExcel(string Title, Type type, IEnumerable<object> datas)
        {
            // The columns are the properties of the exporter type that carry ExportAttribute, in
            // the order GetProperties returns them, with each attribute's Header as the column
            // title.
            var pros = type.GetProperties().Select(i => new { Property = i, Export = i.GetAttribute<ExportAttribute>(true) }).Where(i => i.Export != null).ToList();

            List<object> head = pros.Select(i => (object)i.Export.Header).ToList();
            List<List<object>> exports = datas?.Select(i =>
            {
                return pros.Select(j =>
                {
                    // A row object that has no property with the column's name gets null in that
                    // cell. Otherwise the value is read through the column's PropertyInfo and
                    // passed through its converter, if one is set.
                    if (i.GetType().GetProperty(j.Property.Name) != null)
                    {
                        var value = j.Property.GetValue(i);
                        if (j.Export.Converter != null)
                        {
                            if (!converterMap.ContainsKey(j.Export.Converter))
                            {
                                converterMap[j.Export.Converter] = Activator.CreateInstance(j.Export.Converter).As<IExportConverter>();
                            }
                            return converterMap[j.Export.Converter].Converter(value);
                        }
                        else
                        {
                            return value;
                        }
                    }

                    return null;
                }).ToList();
            }).ToList() ?? new List<List<object>>();
            // The header is always row 0, so even null data gives a one-row file and the xlsx
            // writer can count its columns from the first row.
            exports.Insert(0, head);

            // Without overwrite, a time stamp makes each run's file name distinct. For example,
            // "Trades" exported at 14:30:05.123 becomes "Trades_143005123". With overwrite, each
            // run replaces the previous file of the same name.
            if (!ExportSetting.IsExportCover)
            {
                Title = $@"{Title}_{DateTime.Now:HHmmssfff}";
            }
            // Both CSV types share one writer, which picks the encoding; any other type writes
            // nothing.
            switch (ExportSetting.ExportType)
            {
                case ExportType.Xlsx:
                    ExportXlsx(Title, exports, ExportSetting.IsExportByDate);
                    break;
                case ExportType.Csv:
                case ExportType.CsvWithoutBom:
                    ExportCsv(Title, exports, ExportSetting.IsExportByDate);
                    break;
                default:
                    break;
            }
        }
        private void ExportCsv(string title, List<List<object>> exports, bool isExportByDate)
        {
            // In dated mode the file goes into the folder named after today's date, which Export
            // has already created; otherwise it goes straight into ExportPath.
            string path = Path.Combine(isExportByDate ? Path.Combine(ExportSetting.ExportPath, DateTime.Now.ToString("yyyy-MM-dd")) : ExportSetting.ExportPath, title + ".csv");

            // By default a UTF-8 byte-order mark is written; only CsvWithoutBom leaves it out.
            UTF8Encoding utf8 = new UTF8Encoding(true);
            if (ExportSetting.ExportType == ExportType.CsvWithoutBom)
            {
                utf8 = new UTF8Encoding(false);
            }
            // Rows are separated by CRLF and values by commas. A null value is written as an empty
            // field; a value holding a comma, quote or line break is quoted, its quotes doubled.
            string content = string.Join("\r\n", exports.Select(j => string.Join(",", j.Select(CsvField))));
            File.WriteAllText(path, content, utf8);
        }
        /// <summary>
        /// For example, the value a"b becomes "a""b", and the value 1,2 becomes "1,2".
        /// </summary>
        private static string CsvField(object value)
        {
            string s = value?.ToString() ?? "";
            if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + s.Replace("\"", "\"\"") + "\"";
            }
            return s;
        }
        private void ExportXlsx(string title, List<List<object>> exports, bool isExportByDate)
        {
            // Event tracking is turned off because the workbook is only filled and saved.
            using (var book = new XLWorkbook(XLEventTracking.Disabled))
            {
                var sheet = book.Worksheets.Add("Sheet1");

                // ClosedXML rows and columns start at 1, so list row 0 (the header) goes to sheet
                // row 1.
                int row = 1;
                foreach (var excel in exports)
                {
                    int column = 1;
                    foreach (var excelColumn in excel)
                    {
                        // Every cell, the header included, is right-aligned before its value is
                        // set.
                        sheet.Cell(row, column).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ExcelHelper.SetCellValue(sheet.Cell(row, column), excelColumn);

                        column++;
                    }
                    row++;
                }
                // The width of the header row sets how many columns are sized to fit. For example,
                // three headers adjust columns 1 to 3.
                int len = exports.FirstOrDefault().Count;
                sheet.Columns(1, len).AdjustToContents();
                string path = Path.Combine(isExportByDate ? Path.Combine(ExportSetting.ExportPath, DateTime.Now.ToString("yyyy-MM-dd")) : ExportSetting.ExportPath, title + ".xlsx");
                book.SaveAs(path);
            }
        }
        private void PerformSelectPath()
        {
            System.Windows.Forms.FolderBrowserDialog folder = new System.Windows.Forms.FolderBrowserDialog();
            // The path changes only when the dialog is confirmed; cancelling leaves ExportPath as
            // it was.
            if (folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ExportSetting.ExportPath = folder.SelectedPath;
            }
        }
    }
}
