/*
 * Runs a timed job in the background that watches a folder chosen in ScanOrderSetting for
 * spreadsheet order files. It imports each file once and places the orders it finds. The singleton
 * constructor creates both tables and loads the remembered file names and the single settings row,
 * then calls TryStartScan. TryStartScan archives or clears the previous day's subfolders,
 * recreates them, and starts at most one polling task. The task reads this.ScanOrderSetting on
 * each pass, so a settings object swapped in by DoScanOrderSettingCommand takes effect without
 * restarting the loop. After processing, each file is moved into the Completed or ErrorFiles
 * subfolder.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using GALRETRA.UI.Utility.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace GALRETRA.UI.Controls.Component.ScanOrder
{
    public class ScanOrderManager
    {
        /// <summary>
        /// Created on first access through Instance, and the same object is returned after that.
        /// </summary>
        static ScanOrderManager instance;
        /// <summary>
        /// Set only once TryStartScan has a non-empty ScanPath, because the log folder sits inside
        /// that path.
        /// </summary>
        GALRETRA.UI.Utility.Log.ILogger logger;
        private ScanOrderManager()
        {
            // The table must exist before the query below and before the polling loop inserts new
            // file names.
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<ScanOrderFile>();
            // Keyed by bare file name, not full path, so a later file with an already-seen name is
            // never imported again. The primary key on FileName keeps ToDictionary free of
            // duplicate keys.
            this.ScanOrderFileMap = SqliteHelper.Instance(DBFileType.Durable).QueryList<ScanOrderFile>().ToList()?.ToDictionary(i => i.FileName, i => i);
            //扫描单
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<ScanOrderSetting>();
            ScanOrderSetting = SqliteHelper.Instance(DBFileType.Durable).Query<ScanOrderSetting>();
            // On first run there is no row yet, so a default setting is inserted. Its LastDate is
            // DateTime.MinValue, which makes the day rollover in TryStartScan run at once.
            if (ScanOrderSetting == null)
            {
                ScanOrderSetting = new ScanOrderSetting();
                SqliteHelper.Instance(DBFileType.Durable).Add(ScanOrderSetting, false);
            }
            ScanOrderSettingCommand = new RelayCommand(DoScanOrderSettingCommand);

            // Runs last so that ScanOrderSetting and the table are ready before the scan starts.
            TryStartScan();
        }

        public static ScanOrderManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ScanOrderManager();
                }
                return instance;
            }
        }

        public Dictionary<string, ScanOrderFile> ScanOrderFileMap { get; }
        public ScanOrderSetting ScanOrderSetting { get; private set; }
        public RelayCommand ScanOrderSettingCommand { get; set; }

        /// <summary>
        /// A null result means the dialog was cancelled, and the current settings stay as they are.
        /// Otherwise the edited copy replaces them, is saved, and scanning is retried with the new
        /// path and switches.
        /// </summary>
        void DoScanOrderSettingCommand()
        {
            var setting = ScanOrderSettingView.Show(this.ScanOrderSetting);
            if (setting != null)
            {
                this.ScanOrderSetting = setting;
                SqliteHelper.Instance(DBFileType.Durable).Update(this.ScanOrderSetting, false);
                this.TryStartScan();
            }
        }

        void MoveToDirectory(FileInfo item, ScanOrderDirectory scanOrderDirectory)
        {
            try
            {
                //移动文件
                var outFile = Path.Combine(ScanOrderSetting.ScanPath, scanOrderDirectory.GetDescription());
                outFile = Path.Combine(outFile, item.Name);
                // File.Move throws when the destination exists, so an earlier file with the same
                // name is removed first.
                if (File.Exists(outFile))
                {
                    File.Delete(outFile);
                }
                File.Move(item.FullName, outFile);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            logger.Info("move file complated:" + item.Name);
        }

        /// <summary>
        /// Guards against starting a second polling task when TryStartScan is called again after a
        /// settings change.
        /// </summary>
        public bool IsRunning { get; private set; }
        /// <summary>
        /// With an empty ScanPath it does nothing. Exceptions thrown during setup are shown in a
        /// message box and logged, while exceptions inside the background task end that task
        /// instead.
        /// </summary>
        void TryStartScan()
        {
            try
            {
                if (!ScanOrderSetting.ScanPath.IsEmpty())
                {
                    if (!System.IO.Directory.Exists(ScanOrderSetting.ScanPath))
                    {
                        System.IO.Directory.CreateDirectory(ScanOrderSetting.ScanPath);
                    }

                    // Runs once per calendar day: only when the stored LastDate falls on an
                    // earlier day than today.
                    if (ScanOrderSetting.LastDate.Date < DateTime.Now.Date)
                    {
                        switch (ScanOrderSetting.DisposalType)
                        {
                            // Each subfolder that holds files is moved under a folder named after
                            // LastDate in yyyy-MM-dd form. That folder is zipped to a zip file of
                            // the same name next to it, if anything was moved, and then removed.
                            // Empty subfolders are left in place.
                            case DisposalType.Compress:
                                {
                                    //移动昨天的
                                    var keepPath = Path.Combine(ScanOrderSetting.ScanPath, $"{ScanOrderSetting.LastDate:yyyy-MM-dd}");
                                    FileHelper.CreateDirectory(keepPath);
                                    foreach (var item in this.Enums<ScanOrderDirectory>())
                                    {
                                        var path = Path.Combine(ScanOrderSetting.ScanPath, item.GetDescription());
                                        if (Directory.Exists(path) && Directory.GetFiles(path).Length > 0)
                                        {
                                            Directory.Move(path, Path.Combine(keepPath, item.GetDescription()));
                                        }
                                    }
                                    if (Directory.GetDirectories(keepPath).Length > 0)
                                    {
                                        ZipHelper.ZipDirectory(keepPath, Path.Combine(ScanOrderSetting.ScanPath, $"{ScanOrderSetting.LastDate:yyyy-MM-dd}.zip"));
                                    }
                                    FileHelper.RemoveDirectory(keepPath);
                                }
                                break;
                            // Deletes every subfolder together with its contents, with no archive
                            // kept.
                            case DisposalType.Clear:
                                {
                                    foreach (var item in this.Enums<ScanOrderDirectory>())
                                    {
                                        var path = Path.Combine(ScanOrderSetting.ScanPath, item.GetDescription());
                                        if (Directory.Exists(path))
                                        {
                                            Directory.Delete(path, true);
                                        }
                                    }
                                }
                                break;
                        }
                        // Saved right away so that a restart on the same day does not archive or
                        // clear the folders again.
                        ScanOrderSetting.LastDate = DateTime.Now;
                        SqliteHelper.Instance(DBFileType.Durable).Update(this.ScanOrderSetting, false);
                    }

                    // Recreates the subfolders that archiving moved away or clearing deleted, so
                    // MoveToDirectory and the error export have a target.
                    foreach (var item in this.Enums<ScanOrderDirectory>())
                    {
                        var path = Path.Combine(ScanOrderSetting.ScanPath, item.GetDescription());
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                    }

                    if (logger == null)
                    {
                        logger = LogManager.GetLogger("文件单日志", Path.Combine(ScanOrderSetting.ScanPath, ScanOrderDirectory.Log.GetDescription()));
                    }

                    // If a loop is already running it keeps going and picks up the new settings
                    // itself. If IsOpen is false, the new task exits on its first check and clears
                    // IsRunning.
                    if (!this.IsRunning)
                    {
                        this.IsRunning = true;
                        Task.Run(() =>
                        {
                            try
                            {
                                // Polls the top level of ScanPath every 100 ms until IsOpen
                                // becomes false. Subfolders are not scanned, so moved files are
                                // not picked up again.
                                while (ScanOrderSetting.IsOpen)
                                {
                                    //导入所有文件
                                  var files= System.IO.Directory.GetFiles(ScanOrderSetting.ScanPath).Select(i => new System.IO.FileInfo(i)).Where(i =>
                                    {
                                        // Only .xlsx and .csv files are taken. Names starting with
                                        // ~$, the prefix Office uses for its lock files, are
                                        // skipped.
                                        return !i.Name.StartsWith("~$") && (i.Name.EndsWith(".xlsx") || i.Name.EndsWith(".csv"));
                                    });
                                    if(!files.IsEmpty())
                                    {
                                        foreach (var file in files)
                                        {
                                            // Handles one file at a time under the manager's lock.
                                            lock (this)
                                            {
                                                var scanOrder = new ImportScanOrder();
                                                var scanOrderFile = new ScanOrderFile(file.Name);
                                                logger.Info("starting import file" + file.Name);
                                                // A name already in the map is not imported again:
                                                // the branch below only logs it, and the file is
                                                // still moved out of the scan folder.
                                                if (!ScanOrderFileMap.ContainsKey(file.Name))
                                                {
                                                    ScanOrderFileMap.Add(file.Name, scanOrderFile);
                                                    // The in-memory map is updated synchronously, so
                                                    // duplicates are caught at once, while the database
                                                    // insert runs on another task.
                                                    Task.Run(() =>
                                                    {
                                                        SqliteHelper.Instance(DBFileType.Durable).Add(scanOrderFile, false);
                                                    });

                                                    var errorCount = 0;
                                                    // Up to four import attempts with 200 ms between
                                                    // them. The first attempt fails with errorCount 0
                                                    // and sleeps, raising it to 1. Attempts two and
                                                    // three raise it to 2 and then 3. After the fourth
                                                    // failure, 3 < 3 is false and the loop exits. The &&
                                                    // evaluates the import first, which is why the
                                                    // fourth call still happens.
                                                    while (!ExcelHelper.ImportScanOrder(this, file.FullName, (tradeUnit) =>
                                                    {
                                                        return DataCoach.Instance.GetAccount(tradeUnit);
                                                    }, ref scanOrder) && errorCount < 3)
                                                    {
                                                        logger.Warn($"Import Error:errorCount:{errorCount},error:{scanOrder.ErrorMessage}");
                                                        System.Threading.Thread.Sleep(200);
                                                        errorCount++;
                                                    }
                                                    if (scanOrder.IsError)
                                                    {
                                                        logger.Info("import file" + file.Name + " faild");
                                                        logger.Error(scanOrder.ErrorMessage);
                                                        Toast.Show($"文件单:文件《[{file.Name}]》文件错误");
                                                    }
                                                    else
                                                    {
                                                        logger.Info("import file" + file.Name + " success");
                                                        //显示提示框

                                                        foreach (var i in scanOrder.Orders)
                                                        {
                                                            // Asks for confirmation before each order while
                                                            // IsOrderTip is on. The callback passed to
                                                            // MessageBoxEx turns IsOrderTip off and saves it, so
                                                            // the orders after it skip the prompt. Any answer
                                                            // other than Yes skips only this order.
                                                            if (ScanOrderSetting.IsOrderTip)
                                                            {
                                                                if (MessageBoxEx.Show($"是否确认下单?\r\n代码[{i.Key.Symbol}],价格类型[{i.Key.PriceType.GetDescription()}]{(i.Key.PriceType == TRXPriceType.LIMIT ? $",委托价[{i.Key.Price}]" : "")},{$"委托数量[{i.Key.Quantity:N0}]"}", i.Key.Side.GetDescription(), MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () =>
                                                                {
                                                                    //设置 已经提示过了
                                                                    this.ScanOrderSetting.IsOrderTip = false;
                                                                    SqliteHelper.Instance(DBFileType.Durable).Update(this.ScanOrderSetting, false);
                                                                }) != MessageBoxResult.Yes)
                                                                {
                                                                    //取消下单处理
                                                                    continue;
                                                                }
                                                            }

                                                            // Item1 reports success. On failure, Item2 is
                                                            // appended to the order's row as compact JSON, and
                                                            // the row is kept for the error export.
                                                            var result = Net.HttpChannel.NormalOrders(i.Key);
                                                            if (!result.Item1)
                                                            {
                                                                i.Value.Add(result.Item2?.ToJson(Newtonsoft.Json.Formatting.None));
                                                                scanOrder.ErrorOrders.Add(i.Value);
                                                                logger.Error(result.Item2);
                                                            }
                                                            else if (AutoCancelManager.Instance.AutoCancelConfig.IsAutoCancel)
                                                            {
                                                                // Only orders that were placed successfully are
                                                                // registered for automatic cancelling, and only when
                                                                // that feature is switched on.
                                                                AutoCancelManager.Instance.AddOrder(i.Key, 0, false);
                                                            }
                                                        }
                                                        if (!scanOrder.ErrorOrders.IsEmpty())
                                                        {
                                                            // Failed rows are written under ErrorFiles with the
                                                            // source file's name. The source file itself still
                                                            // goes to Completed, because the import succeeded.
                                                            ExcelHelper.ExportErrorScanOrders(this, scanOrder.ErrorOrders, Path.Combine(ScanOrderSetting.ScanPath, ScanOrderDirectory.ErrorFiles.GetDescription(), file.Name));
                                                        }
                                                        Toast.Show($"文件单:文件《[{file.Name}]》文件单完成");
                                                    }
                                                }
                                                else
                                                {
                                                    logger.Info("mult import file" + file.Name);
                                                }
                                                //移动文件
                                                MoveToDirectory(file, scanOrder.IsError ? ScanOrderDirectory.ErrorFiles : ScanOrderDirectory.Completed);
                                            }
                                        }
                                    }
                                    System.Threading.Thread.Sleep(100);
                                }
                            }
                            finally
                            {
                                // Clears the flag even when the loop ends with an exception, so a
                                // later TryStartScan can start a new task.
                                this.IsRunning = false;
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports setup failures, such as a path that cannot be created or an error while
                // archiving, in a message box and in the shell log.
                MessageBoxEx.Show("文件单开启失败,"+ex.Message);
                ShellLogger.Error(ex);
            }
        }
    }
}
