using AvalonDock;
using AvalonDock.Layout.Serialization;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using com.galretra.api.impl;
using GroBuf;
using GroBuf.DataMembersExtracters;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Framework.Units.DBCoachHelper;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Documents;
using System.Windows.Media;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 数据收集者
    /// </summary>
    public partial class DataCoach : BaseViewModel, IDisposable
    {
        /// <summary>
        /// Gets the site information.
        /// </summary>
        public static SiteInfo SiteInfo;

        /// <summary>
        /// 画缓存
        /// </summary>
        private static Brush brush;
        /// <summary>
        /// The instance
        /// </summary>
        private static DataCoach instance;

        /// <summary>
        /// has db
        /// </summary>
        private bool hasDb;

        private bool hasError;

        private Dictionary<Action, UserType?> initActions;

        /// <summary>
        /// is writing message
        /// </summary>
        private bool isWritingMessage;

        /// <summary>
        /// is writing message延时通知
        /// </summary>
        private DelayNotification<bool> isWritingMessageDelayNotify;

        /// <summary>
        /// 网络状态
        /// </summary>
        private NetState netState;

        /// <summary>
        /// The cache extend name
        /// </summary>
        private const string cacheExtendName = ".bin";

        /// <summary>
        /// The cache path
        /// </summary>
        private const string cachePath = "DB";

        /// <summary>
        /// The is disposed
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// The details
        /// </summary>
        private readonly Dictionary<int, BlockingCollection<Action>> actionQueue = new Dictionary<int, BlockingCollection<Action>>();
        /// <summary>
        /// The actions
        /// </summary>
        private readonly ConcurrentDictionary<Delegate, byte> actions = new ConcurrentDictionary<Delegate, byte>();
        /// <summary>
        /// The client order identifier to order identifier map
        /// </summary>
        private readonly ConcurrentDictionary<long, long> ClientOrderIDToOrderIDMap = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// TimerNotification延时通知列表
        /// </summary>
        private readonly ConcurrentDictionary<Type, object> delayNofityList = new ConcurrentDictionary<Type, object>();
        /// <summary>
        /// order locker
        /// </summary>
        private readonly object orderlocker = new object();
        /// <summary>
        /// The order report map
        /// </summary>
        private readonly ConcurrentDictionary<long, TRXOrderReport> OrderReportMap = new ConcurrentDictionary<long, TRXOrderReport>();

        /// <summary>
        /// The single actions
        /// </summary>
        private readonly ConcurrentDictionary<Type, ConcurrentDictionary<Delegate, bool>> singleActions = new ConcurrentDictionary<Type, ConcurrentDictionary<Delegate, bool>>();

        /// <summary>
        /// The subAllMarketDatas
        /// </summary>
        private readonly ConcurrentDictionary<int, Action<MarketData>> subAllMarketDatas = new ConcurrentDictionary<int, Action<MarketData>>();
        /// <summary>
        /// The subMarketDatas
        /// </summary>
        private readonly ConcurrentDictionary<Func<EX_ETFSecurity>, Action<ETFArbMarketData>> subETFArbMarketDatas = new ConcurrentDictionary<Func<EX_ETFSecurity>, Action<ETFArbMarketData>>();
        /// <summary>
        /// The subMarketDatas
        /// </summary>
        private readonly ConcurrentDictionary<Func<string>, Action<MarketData>> subMarketDatas = new ConcurrentDictionary<Func<string>, Action<MarketData>>();
        /// <summary>
        /// The tradelocker
        /// </summary>
        private readonly object tradelocker = new object();

        /// <summary>
        /// The docking
        /// </summary>
        private readonly Dictionary<string, DockingManager> DockingMap = new Dictionary<string, AvalonDock.DockingManager>();


        private DBCoach dbCoach = new DBCoach();

        /// <summary>
        /// The inited pk hash map
        /// </summary>
        private Dictionary<Type, List<object>> initedPKHashMap = new Dictionary<Type, List<object>>();

        /// <summary>
        /// The order report dic
        /// </summary>
        private ConcurrentDictionary<long, TRXOrderReport> orderReportDic = new ConcurrentDictionary<long, TRXOrderReport>();

        /// <summary>
        /// The retry times
        /// </summary>
        private short retryTimes_Stock = 1;
        private ConcurrentDictionary<Type, ConcurrentDictionary<object, object>> cache = new ConcurrentDictionary<Type, ConcurrentDictionary<object, object>>();
        private List<Type> cacheTypes = new List<Type> { typeof(EX_Stock) };
        /// <summary>
        /// Gets the net states.
        /// </summary>
        /// <value>
        /// The net states.
        /// </value>
        public ConcurrentDictionary<ServerType, GALRETRA.UI.Structs.NetState> NetStates { get; } = new ConcurrentDictionary<ServerType, GALRETRA.UI.Structs.NetState>();

        #region 构造
        /// <summary>
        /// Prevents a default instance of the <see cref="DataCoach"/> class from being created.
        /// </summary>
        private DataCoach()
        {
            dbCoach = new DBCoach();
            InitPK();
            LoadCache();

            // Cache and primary keys are loaded even in the designer; everything after this,
            // including hardware queries and background tasks, runs only at run time.
            if (System.DesignerHelper.IsInDesignModeStatic) return;

            if (SiteInfo == null)
            {
                // Takes the drive letter from the base directory, e.g. "C:\\App\\" gives "C"; a
                // path without a drive letter would not yield a valid DriveInfo.
                var disk = AppDomain.CurrentDomain.BaseDirectory.Split(':')[0];
                var di = new DriveInfo(disk);
                SiteInfo siteInfo = new SiteInfo();
                siteInfo.Ip = HardwareInfo.InternetAddress();
                siteInfo.Mac = HardwareInfo.MacId();
                siteInfo.Disk = HardwareInfo.DiskId();
                siteInfo.Cpu = HardwareInfo.CpuId();
                siteInfo.Pcn = HardwareInfo.ComputerName();
                // Drive summary joined with '^': letter, file system, readable total size and
                // volume label, e.g. "C^NTFS^<size>^System".
                siteInfo.Pi = disk + "^" + di.DriveFormat + "^" + HumanReadableFileSize(di.TotalSize) + "^" + di.VolumeLabel;
                siteInfo.Vol = HardwareInfo.VolumeSerialNumber(disk);
                SiteInfo = siteInfo;
            }

            #region DataCoachGet
            DataCoachGet.GetStock = GetStock;
            DataCoachGet.GetStockByMarket = GetStock;
            DataCoachGet.GetUser = GetData<CsrUser>;
            DataCoachGet.GetETFSecurity = GetETFSecurity;
            DataCoachGet.SubETFArbMarketData = SubETFArbMarketData;
            DataCoachGet.UnSubETFArbMarketData = UnSubETFArbMarketData;
            DataCoachGet.GetETFArbMarketData = GetETFArbMarketData;
            DataCoachGet.GetDesk = GetDesk;
            DataCoachGet.GetAccount = GetAccount;
            DataCoachGet.GetUserConfig = GetUserConfig;
            DataCoachGet.WriteMessage = s => DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    WriteMessage(s, LogFlowDocument);
                });
            #endregion

            #region actionQueue
            // One queue and one consumer task per processor; each task runs until its queue is
            // marked complete and empty, because TryTake with -1 waits without limit.
            for (var i = 0; i < processorCount; i++)
            {
                var queue = new BlockingCollection<Action>();
                actionQueue.Add(i, queue);
                // queue is declared inside the loop, so each task captures its own queue rather
                // than the last one.
                Task.Run(() =>
                {
                    while (true)
                    {
                        Action action;
                        if (queue.TryTake(out action, -1) == false) break;
                        // An exception in one action is logged and the consumer moves on, so a
                        // failing action does not stop its queue.
                        try
                        {
                            action();
                        }
                        catch (Exception ex)
                        {
                            AppLog.ShellLogger.Error(ex.Message);
                        }
                    }
                });
            }

            // Watchdog that every 5 seconds logs a warning with per-queue counts when the total
            // backlog across all queues exceeds 200.
            Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        var sum = actionQueue.Sum(i => i.Value.Count);
                        if (sum > 200)
                            AppLog.ShellLogger.Warn(string.Format("SumQueueCount:{0}\r\nDetailed:{1}", sum, actionQueue.ToDictionary(i => i.Key, i => i.Value.Count).ToJson(Formatting.Indented)));
                        Thread.Sleep(5000);
                    }
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                }
            });
            #endregion

            // FlowDocuments are WPF objects and are created on the UI thread; they may still be
            // null for a short time after the constructor returns.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                LogFlowDocument = new FlowDocument { LineHeight = 2 };
                ConsoleFlowDocument = new FlowDocument { LineHeight = 2 };
            });
            InitJobs();
            InitActions();
            InitSubData();
            InitDatas();
            // InitDatas picks the types to wait for by LoginInfo.UserType, which is still 0 here and
            // so picks every typed one; until Init picks them for the logged-in user nothing is
            // waited for, so replies before it (the login's permission step) reach their handlers.
            Types.Clear();
            waitLogins.Clear();

            //load store data from db file
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<UserConfig>();
            // Settings are read from the durable database only when none are held in memory yet; a
            // missing row gets a new default UserConfig, which is saved.
            if (GetDataList<UserConfig>().IsEmpty())
            {
                var config = SqliteHelper.Instance(DBFileType.Durable).Query<UserConfig>();
                if (config == null)
                {
                    config = new UserConfig();
                    SqliteHelper.Instance(DBFileType.Durable).Add(config, false);
                    dbCoach.Add(config);
                }
                else
                {
                    // A stored lock time of 0 is replaced by 10 and written back.
                    if (config.LockTime == 0)
                    {
                        config.LockTime = 10;
                        SqliteHelper.Instance(DBFileType.Durable).Update(config, false);
                    }
                    dbCoach.Add(config);
                }
            }
            if (cache.ContainsKey(typeof(EX_Stock)))
            {
                var ex_stocks = cache[typeof(EX_Stock)].Values.Cast<EX_Stock>();
                dbCoach.AddList(ex_stocks);
            }
            if (cache.ContainsKey(typeof(EX_CollateralSecurity)))
            {
                var ex_stocks = cache[typeof(EX_CollateralSecurity)].Values.Cast<EX_CollateralSecurity>();
                dbCoach.AddList(ex_stocks);
            }
            // Margin, meeting, vote and ETF data come from the per-day database file; meeting and
            // vote tables are created first so the queries do not fail on a new file.
            var ex_margins = SqliteHelper.Instance(DBFileType.Day).QueryList<EX_MarginSecurity>();
            dbCoach.AddList(ex_margins);
            SqliteHelper.Instance(DBFileType.Day).CreateTable<EX_Meeting>();
            dbCoach.AddList(SqliteHelper.Instance(DBFileType.Day).QueryList<EX_Meeting>());
            SqliteHelper.Instance(DBFileType.Day).CreateTable<EX_Vote>();
            dbCoach.AddList(SqliteHelper.Instance(DBFileType.Day).QueryList<EX_Vote>());
            var ex_etfs = SqliteHelper.Instance(DBFileType.Day).QueryList<EX_ETFSecurity>();
            if (!ex_etfs.IsEmpty())
            {
                ex_etfs.ForEach(i =>
                {
                    // Each ETF gets its basket legs by matching MdETFSymbol, one query per ETF.
                    i.Legs = SqliteHelper.Instance(DBFileType.Day).QueryList<EX_ETFBasket>(j => j.MdETFSymbol == i.MdETFSymbol).ToDispatcherObservableCollection();
                });
            }
            dbCoach.AddList(ex_etfs);
        }

        /// <summary>
        /// 保存缓存
        /// </summary>
        public void SaveCache()
        {
            // Each cached type is written as a GroBuf List of that type to DB/<TypeName>.bin, the
            // same layout ParseBinFile reads back.
            foreach (var t in cache)//把数据同步
            {
                var values = t.Value.Values;
                Type genericType = typeof(List<>).MakeGenericType(t.Key);
                var list = Activator.CreateInstance(genericType).As<IList>();
                foreach (var value in values) list.Add(value);
                // The serializer must use the same PropertiesExtractor as ParseBinFile, or the
                // saved bytes will not read back.
                var serializer = new Serializer(new PropertiesExtractor());
                var data = serializer.Serialize(genericType, list);
                File.WriteAllBytes(Path.Combine(cachePath, t.Key.Name + cacheExtendName), data);
            }
        }
        private void ParseBinFile(Type item)
        {
            try
            {
                var type = item;
                // Creating the entry first means the type is still present in the cache, empty,
                // even if reading or parsing the file fails.
                if (!cache.ContainsKey(type))
                {
                    cache[type] = new ConcurrentDictionary<object, object>();
                }
                var data = File.ReadAllBytes(Path.Combine(cachePath, type.Name + cacheExtendName));
                Type genericType = typeof(List<>).MakeGenericType(type);
                var serializer = new Serializer(new PropertiesExtractor());
                var list = serializer.Deserialize(genericType, data).As<IList>();
                // Keys come from the primary key of each item; two items with the same key make
                // ToDictionary throw, and the catch below then leaves this type's cache as the
                // empty dictionary created above.
                cache[item] = new ConcurrentDictionary<object, object>(list.Cast<object>().ToDictionary(i =>
                {
                    try
                    {
                        return dbCoach.GetPK(item, i);
                    }
                    catch (Exception)
                    {
                        // A null key makes ToDictionary throw, so one item without a readable key
                        // drops the whole file rather than just that item.
                        return null;//不会加载
                    }
                }, i =>
                {
                    return i;
                }));
                AppLog.ShellLogger.Info($"Load {type} {list.Count()} data from cache file.");
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }
        /// <summary>
        /// 加载缓存
        /// </summary>
        public void LoadCache()
        {
            if (!Directory.Exists(cachePath))
                Directory.CreateDirectory(cachePath);
            // Only types listed in cacheTypes are loaded, and only when their file exists; files
            // are parsed in parallel, which is why cache is a concurrent dictionary.
            cacheTypes.Where(t => File.Exists(Path.Combine(cachePath, t.Name + cacheExtendName))).AsParallel().ForEach(ParseBinFile);
        }
        #region property
        /// <summary>
        /// 渲染
        /// </summary>
        public event Action OnRender;
        /// <summary>
        /// Called when [types changed].
        /// </summary>
        public event Action<int, bool> OnTypesChanged;
        #endregion
        #endregion

        #region 单例

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static DataCoach Instance
        {
            get
            {
                // Double-checked lock so only one DataCoach is built even when several threads ask
                // at once.
                if (instance == null)
                    lock (syncObject)
                        if (instance == null)
                            instance = new DataCoach();
                return instance;
            }
        }

        #endregion

        #region public property
        /// <summary>
        /// Gets or sets the console flow document.
        /// </summary>
        /// <value>
        /// The console flow document.
        /// </value>
        public FlowDocument ConsoleFlowDocument { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance has error.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has error; otherwise, <c>false</c>.
        /// </value>
        public bool HasError
        {
            get { return hasError; }
            set
            {
                hasError = value;
                // Every change of the error flag reports the current count of Types along with the
                // flag.
                OnTypesChanged?.Invoke(this.Types.Count, value);
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is completed initialize.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is completed initialize; otherwise, <c>false</c>.
        /// </value>
        public int IsCompletedInit { get { return Types.Count; } }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is writing message.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is writing message; otherwise, <c>false</c>.
        /// </value>
        public bool IsWritingMessage
        {
            get { return isWritingMessage; }
            set { Set(() => IsWritingMessage, ref isWritingMessage, value); }
        }

        /// <summary>
        /// Gets or sets the log flow document.
        /// </summary>
        /// <value>
        /// The log flow document.
        /// </value>
        public FlowDocument LogFlowDocument { get; set; }

        /// <summary>
        /// Gets or sets the net state.
        /// </summary>
        /// <value>
        /// The net state.
        /// </value>
        public NetState NetState
        {
            get { return netState; }
            set
            {
                // The tooltip depends on NetState, so it is raised as changed too.
                Set(() => NetState, ref netState, value);
                RaisePropertyChanged(() => NetStateToolTip);
            }
        }

        /// <summary>
        /// Gets the net state tool tip.
        /// </summary>
        /// <value>
        /// The net state tool tip.
        /// </value>
        public string NetStateToolTip
        {
            get
            {
                if (DesignerHelper.IsInDesignModeStatic) return string.Empty;

                // count is the number of connected servers; the label for count 0 and the label for
                // all servers are chosen from that number.
                var count = NetStates.Count(i => i.Value == NetState.Connect);
                string toolTipFormat = "网络状态:" + (count == 0 ? "全部断开" : count == NetStates.Count ? "连接正常" : "部分断开");
                // Adds one line per server, "[server] state", under the header.
                return NetStates.Aggregate(toolTipFormat, (current, item) => current + ("\r\n[" + item.Key.GetDescription() + "]" + item.Value.GetDescription()));
            }
        }

        /// <summary>
        /// Gets the stop stocks.
        /// </summary>
        /// <value>
        /// The stop stocks.
        /// </value>
        public ConcurrentDictionary<string, EX_Stock> StopStocks { get; private set; }

        /// <summary>
        /// Gets the name of the task.
        /// </summary>
        /// <value>
        /// The name of the task.
        /// </value>
        public string TaskName { get; private set; }

        /// <summary>
        /// Gets the types.
        /// </summary>
        /// <value>
        /// The types.
        /// </value>
        public ConcurrentDictionary<Type, WaitLogin> Types { get; private set; } = new ConcurrentDictionary<Type, WaitLogin>();

        /// <summary>
        /// Types whose stored rows are still to be cleared by their first batch.
        /// </summary>
        private ConcurrentDictionary<Type, WaitLogin> waitLogins = new ConcurrentDictionary<Type, WaitLogin>();

        /// <summary>
        /// Gets the brush.
        /// </summary>
        /// <value>
        /// The brush.
        /// </value>
        private static Brush Brush
        {
            get
            {
                // The brush is created once and reused afterwards.
                if (brush != null) return brush;
                var converter = new BrushConverter();
                brush = (Brush)converter.ConvertFromString("#FF31A8FF");
                return brush;
            }
        }


        /// <summary>
        /// Checks the replace order report.
        /// </summary>
        /// <param name="oldOrder">The old order.</param>
        /// <param name="newOrder">The new order.</param>
        /// <returns></returns>
        public static bool CheckReplaceOrderReport(TRXOrderReport oldOrder, TRXOrderReport newOrder)
        {
            // No previous report means the new one is always taken; newOrder itself is never
            // null-checked and must be non-null.
            if (oldOrder == null) return true;
            // A filled order is only superseded by a report carrying more filled quantity; the
            // newer report then keeps the Filled status so a later, lower status cannot downgrade
            // it.
            if (oldOrder.OrderStatus == TRXOrderStatus.FILLED && newOrder.CumQty > oldOrder.CumQty)
            {
                newOrder.OrderStatus = oldOrder.OrderStatus;
                return true;
            }
            // Both statuses are mapped by name onto OrderStatus so their declared order can be
            // compared; a name that OrderStatus lacks depends on how ToEnum treats unknown names.
            var oldStatus = oldOrder.OrderStatus.ToString().ToEnum<OrderStatus>();
            var newOrderStatus = newOrder.OrderStatus.ToString().ToEnum<OrderStatus>();
            // A suspended or pending-cancel order is always replaced, whatever the new status or
            // quantity.
            if (oldStatus == OrderStatus.SUSPENDED || oldStatus == OrderStatus.PENDING_CANCEL)
                return true;
            else if (oldStatus < newOrderStatus)
                return true;
            // With equal status, the new report wins only when its cumulative quantity is not
            // lower, so an equal quantity still replaces and a stale partial fill does not.
            return oldStatus == newOrderStatus && oldOrder.CumQty <= newOrder.CumQty;
        }

        /// <summary>
        /// Checks the replace order report.
        /// </summary>
        /// <param name="oldOrder">The old order.</param>
        /// <param name="newOrder">The new order.</param>
        /// <returns></returns>
        public static bool CheckReplaceOrderReport(TRXCollateralOrderReport oldOrder, TRXCollateralOrderReport newOrder)
        {
            // Unlike the overload above, oldOrder is not null-checked here and there is no Filled
            // shortcut, so callers must pass an existing report.
            var oldStatus = oldOrder.OrderStatus.ToString().ToEnum<OrderStatus>();
            var newOrderStatus = newOrder.OrderStatus.ToString().ToEnum<OrderStatus>();
            if (oldStatus == OrderStatus.SUSPENDED || oldStatus == OrderStatus.PENDING_CANCEL)
                return true;
            else if (oldStatus < newOrderStatus)
                return true;
            return oldStatus == newOrderStatus && oldOrder.CumQty <= newOrder.CumQty;
        }
        #endregion

        #region private method

        /// <summary>
        /// 增加停靠
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="dockingManager">The docking manager.</param>
        public void AddDocking(string fileName, DockingManager dockingManager)
        {
            // Dictionary.Add throws if the same file name is registered twice.
            DockingMap.Add(fileName, dockingManager);
        }

        /// <summary>
        /// 保存停靠
        /// </summary>
        public void SaveDocking()
        {
            if (DockingMap.IsEmpty() == false)
                foreach (var item in DockingMap)
                {
                    // StreamWriter overwrites any existing layout file at that path.
                    using (var writer = new StreamWriter(item.Key))
                    {
                        var xmlLayout = new XmlLayoutSerializer(item.Value);
                        xmlLayout.Serialize(writer);
                    }
                }
        }
        #endregion
        #region DBCoach

        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item">The item.</param>
        public void Add<T>(T item)
        {
            // Types implementing IPinYin have their pinyin checked before being stored.
            if (typeof(T).GetInterface("IPinYin") != null)
                CheckPinYin(item);
            // Types registered in dataTypes with a database file other than None are also written
            // to SQLite; every item is always added to the in-memory store.
            if (dataTypes.ContainsKey(typeof(T)))
            {
                var dataType = dataTypes[typeof(T)];
                if (dataType.DBFileType != DBFileType.None)
                    SqliteHelper.Instance(dataType.DBFileType).Add(item);
            }
            dbCoach.Add(item);
        }

        /// <summary>
        /// Adds the list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items">The items.</param>
        public void AddList<T>(IEnumerable<T> items)
        {
            // Materialises the sequence once so it is not enumerated twice.
            var itemArray = items as T[] ?? items.ToArray();
            if (typeof(T).GetInterface("IPinYin") != null)
            {
                foreach (var item in itemArray)
                    CheckPinYin(item);
            }
            // Unlike Add, this writes to memory only, never to SQLite.
            dbCoach.AddList(itemArray);
        }
        /// <summary>
        /// Clears the table.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public void ClearTable<T>()
        {
            // Clears memory first, then the SQLite table when the type is stored in a database
            // file.
            dbCoach.Clear<T>();
            if (dataTypes.ContainsKey(typeof(T)))
            {
                var dataType = dataTypes[typeof(T)];
                if (dataType.DBFileType != DBFileType.None)
                    SqliteHelper.Instance(dataType.DBFileType).Clear<T>();
            }
        }
        /// <summary>
        /// Determines whether [contains account] [the specified account identifier].
        /// </summary>
        /// <param name="accountID">The account identifier.</param>
        /// <returns></returns>
        public bool ContainsAccount(int accountID)
        {
            return GetAccount(accountID) != null;
        }

        /// <summary>
        /// Determines whether the specified item contains.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public bool Contains<T>(T item)
        {
            return dbCoach.Contains(item);
        }

        /// <summary>
        /// Gets the pk.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public object GetPK<T>(T data)
        {
            return dbCoach.GetPK(data);
        }


        #endregion
    }
}
