/*
 * Runs an automatic cancel-and-replace cycle for single orders and baskets. AddOrder and AddBasket
 * record each order or basket as an AutoCancelObject or AutoCancelBasket, create an AutoCancelTask
 * for it and put the task on a blocking queue. A consumer started in StartTimeTask waits for each
 * task's due time and lowers its remaining rounds. It then cancels whatever is still working, or
 * places the next round directly. OnOrderReport matches incoming reports by client order or client
 * basket ID; when they show the order can trade, PlaceOrder or PlaceBasket sends the remainder and
 * registers it again with the rounds left.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.Controls.Component.AutoCancel;
using GALRETRA.UI.CSS;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Framework;
using System.Collections.ObjectModel;
using NotifyPropertyChanged = GALRETRA.UI.CSS.NotifyPropertyChanged;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Singleton view model. The private constructor does all setup once, and the bindable
    /// properties feed the auto-cancel panel through the NotifyPropertyChanged base.
    /// </summary>
    public class AutoCancelManager : NotifyPropertyChanged
    {
        /// <summary>
        ///     自动撤补时发送的消息
        /// </summary>
        private static readonly Dictionary<string, string>
            stopMessage = new Dictionary<string, string>
            {
                { "可用资金不足","可用资金不足"},
                { "系统未初始化" ,"系统未初始化"},
                { "转发错误","转发错误"}
            };

        /// <summary>
        /// Holds the single manager; it is assigned only inside the Instance getter while
        /// syncObject is locked.
        /// </summary>
        private static AutoCancelManager instance;
        private static readonly object syncObject = new object();

        /// <summary>
        /// Backing field of OrderTradingCount, recomputed by SetOrderStatus after every change to
        /// AutoCancelOrderList.
        /// </summary>
        private int orderTradingCount;

        /// <summary>
        ///     篮子任务
        /// </summary>
        private readonly ConcurrentDictionary<int, AutoCancelTask> autoCancelBasketTaskMap = new ConcurrentDictionary<int, AutoCancelTask>();

        /// <summary>
        ///     自动撤补订单
        /// </summary>
        private readonly ConcurrentDictionary<long, AutoCancelOrder> AutoCancelOrderMap = new ConcurrentDictionary<long, AutoCancelOrder>();

        /// <summary>
        ///     非篮子任务
        /// </summary>
        private readonly ConcurrentDictionary<long, AutoCancelTask> autoCancelOrderTaskMap = new ConcurrentDictionary<long, AutoCancelTask>();

        /// <summary>
        ///     查询任务
        /// </summary>
        private readonly BlockingCollection<AutoCancelTask> autoCancelQuery = new BlockingCollection<AutoCancelTask>();
        /// <summary>
        /// 不自动撤补的类型
        /// </summary>
        readonly List<StockType> autoCancelStockTypes = new List<StockType>() { StockType.SH_FUND_EBS, StockType.SZ_FUND_EBS };

        /// <summary>
        /// Quote subscriptions per client basket ID, each symbol mapped to a count. Key 0 is shared
        /// by all single orders: AddOrder adds a new symbol with count 1 and increments an existing
        /// one. For example, three registrations of the same symbol leave its count at 3.
        /// Stop(Implementation) removes a basket's entry and unsubscribes every symbol in it.
        /// </summary>
        private readonly ConcurrentDictionary<int, Dictionary<string, int>> BaseketSubMarketMap =
            new ConcurrentDictionary<int, Dictionary<string, int>>();

        /// <summary>
        ///     篮子购物车
        /// </summary>
        private readonly ConcurrentDictionary<int, AutoCancelBasket> basketMap = new ConcurrentDictionary<int, AutoCancelBasket>();

        /// <summary>
        ///     可用的订单方向
        /// </summary>
        private readonly List<TRXSide> enableSides =
            new List<TRXSide>
            {
                TRXSide.BUY, TRXSide.ShortSell
            };

        /// <summary>
        ///     订单队列
        /// </summary>
        private readonly ConcurrentDictionary<long, AutoCancelObject> orderMap = new ConcurrentDictionary<long, AutoCancelObject>();

        /// <summary>
        /// Keyed by client order ID; Stop(TRXOrderReport) removes an entry and unsubscribes all of
        /// its keys.
        /// </summary>
        private readonly ConcurrentDictionary<long, Dictionary<string, dynamic>> OrderSubMarketMap =
            new ConcurrentDictionary<long, Dictionary<string, dynamic>>();

        /// <summary>
        ///     不需要撤补的状态
        /// </summary>
        private readonly List<TRXOrderStatus> UnCancelStates =
            new List<TRXOrderStatus>
            {
                TRXOrderStatus.CANCELED,
                TRXOrderStatus.FILLED,
                TRXOrderStatus.REJECTED
            };

        /// <summary>
        /// Rows shown in the auto-cancel panel. AddOrder adds them. They are removed on completion,
        /// by the stop command, or after a single order's last round. Every change recomputes
        /// OrderTradingCount through AutoCancelOrderList_CollectionChanged.
        /// </summary>
        private DispatcherObservableCollection<AutoCancelOrder> autoCancelOrderList = new DispatcherObservableCollection<AutoCancelOrder>();

        /// <summary>
        /// Visible only while at least one row's task has Progress below 1, as set by
        /// SetOrderStatus.
        /// </summary>
        private Visibility orderVisibility = Visibility.Collapsed;

        /// <summary>
        /// One-time setup in this order: load or create the persisted config, save on every config
        /// change, subscribe to reports and order info, start the queue consumer and the basket
        /// cleanup loop, then wire commands and list events.
        /// </summary>
        private AutoCancelManager()
        {
            // In the designer the constructor stops here, so no database access, subscriptions or
            // background loops start.
            if (System.DesignerHelper.IsInDesignModeStatic)
            {
                return;
            }

            // Creates the table before querying it. On an empty table Query gives null, and a
            // default config is then built and inserted.
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<AutoCancelConfig>();
            AutoCancelConfig = SqliteHelper.Instance(DBFileType.Durable).Query<AutoCancelConfig>();
            if (AutoCancelConfig == null)
            {
                AutoCancelConfig = new AutoCancelConfig();
                SqliteHelper.Instance(DBFileType.Durable).Add(AutoCancelConfig);
            }

            // Every property set on the config is written straight back to SQLite by
            // AutoCancelConfig_PropertyChanged.
            AutoCancelConfig.PropertyChanged += AutoCancelConfig_PropertyChanged;

            // Reports drive the replace step: OnOrderReport finds the tracked order or basket and
            // places the next round once it can trade.
            DataCoach.Instance.SubSingleEvent<TRXOrderReport>(OnOrderReport);
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnOrderInfo);
            // Starts the consumer that blocks on autoCancelQuery and handles each task once its
            // DateTime has passed.
            StartTimeTask();
            // Cleanup loop: every 2 seconds it removes basket tasks whose TaskLeftCount has
            // reached 0, together with their basket entry, so later reports for that basket match
            // nothing. Exceptions are logged and the loop carries on; there is no exit.
            Task.Run(() =>
            {
                while (true)
                {
                    try
                    {
                        // ToList takes a snapshot so the map can be changed while the loop runs
                        // over it.
                        var endTasks = autoCancelBasketTaskMap.Where(i => i.Value.TaskLeftCount == 0).ToList();
                        if (endTasks.Any())
                        {
                            foreach (var endTask in endTasks)
                            {
                                autoCancelBasketTaskMap.TryRemove(endTask.Key, out _);
                                basketMap.TryRemove(endTask.Key, out _);
                            }
                        }

                        Thread.Sleep(2000);
                    }
                    catch (Exception ex)
                    {
                        AppLog.ShellLogger.Error(ex);
                    }
                }
            });


            // Commands and list events are wired last. CollectionChanged keeps OrderTradingCount
            // and OrderVisibility current. The static OnOrderCompleted event removes finished rows
            // on the UI thread.
            ModifyConfig = new RelayCommand(DoModifyConfig);
            AutoCancelOrderList.CollectionChanged += AutoCancelOrderList_CollectionChanged;
            AutoCancelOrder.OnOrderCompleted += AutoCancelOrder_OnOrderCompleted;
            StopAutoCancelOrderCommand = new RelayCommand<AutoCancelOrder>(DoStopAutoCancelOrderCommand);
        }

        public event AutoCancelTaskChangedHandler AutoCancelTaskChanged;

        /// <summary>
        /// Double-checked lock: the outer null test avoids locking after creation. The inner test
        /// stops two threads that both saw null from each building a manager.
        /// </summary>
        public static AutoCancelManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncObject)
                    {
                        if (instance == null)
                        {
                            instance = new AutoCancelManager();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Persisted settings. IsAutoCancel turns registration on unless isForce is passed.
        /// Interval is the delay in seconds before each round, and TaskCount is the default number
        /// of rounds.
        /// </summary>
        public AutoCancelConfig AutoCancelConfig { get; private set; }

        public DispatcherObservableCollection<AutoCancelOrder> AutoCancelOrderList
        {
            get
            {
                return autoCancelOrderList;
            }

            set
            {
                Set(() => AutoCancelOrderList, ref autoCancelOrderList, value);
            }
        }

        public RelayCommand ModifyConfig { get; set; }

        public int OrderTradingCount
        {
            get
            {
                return orderTradingCount;
            }

            set
            {
                Set(() => OrderTradingCount, ref orderTradingCount, value);
            }
        }

        public Visibility OrderVisibility
        {
            get
            {
                return orderVisibility;
            }

            set
            {
                Set(() => OrderVisibility, ref orderVisibility, value);
            }
        }

        public RelayCommand<AutoCancelOrder> StopAutoCancelOrderCommand { get; set; }

        /// <summary>
        /// Registers a basket when the config switch is on or isForce is set; a single non-limit
        /// leg makes it refuse the whole basket with a toast. A taskCount above 0 replaces the
        /// configured round count, which is how PlaceBasket carries the remaining rounds forward.
        /// basketID passes exchange basket IDs that are already known, so the first round can
        /// cancel them.
        /// </summary>
        public void AddBasket(TRXBasketOrder basketOrder, int taskCount = 0, IEnumerable<int> basketID = null, bool isForce = false)
        {
            // The non-short-circuit | gives the same result as ||: either flag allows
            // registration.
            if (AutoCancelConfig.IsAutoCancel | isForce)
            {
                if (basketOrder.Legs.Any(i => i.PriceType != TRXPriceType.LIMIT))
                {
                    Toast.Show("篮子订单包含非限价单,自动撤补未生效");
                    return;
                }

                // Each subscription key is the leg's symbol, a dot, and the market name; a symbol
                // ABC on market name M becomes ABC.M.
                List<string> subList = basketOrder.Legs.Select(i => i.Symbol + "." + i.Market.GetMarketName()).ToList();

                //订阅
                if (!subList.IsEmpty())
                {
                    // TryAdd fails when this client basket ID is already present, so a basket
                    // entering another round does not subscribe again. Every symbol starts with
                    // count 1.
                    if (BaseketSubMarketMap.TryAdd(basketOrder.ClientBasketID, subList.ToDictionary(i => i, i => 1)))
                    {
                        HttpChannel.SubStock(subList);
                    }
                }

                // TryAdd leaves an existing entry untouched, so a client basket ID that is already
                // tracked keeps its earlier AutoCancelBasket.
                basketMap.TryAdd(basketOrder.ClientBasketID, new AutoCancelBasket(basketOrder));
                // The task comes due Interval seconds from now. With Interval 5, for example, the
                // consumer sleeps until about 5 s after registration before it acts.
                AutoCancelTask autoCancelTask = new AutoCancelTask(basketOrder.TradeUnit, basketOrder.ClientBasketID, AutoCancelConfig.TaskCount);
                autoCancelTask.DateTime = DateTime.Now.AddSeconds(AutoCancelConfig.Interval);
                if (taskCount > 0)
                {
                    autoCancelTask.TaskLeftCount = taskCount;
                }
                else
                {
                    autoCancelTask.TaskLeftCount = AutoCancelConfig.TaskCount;
                }
                // A non-empty basketID becomes the task's BasketID list; OnOrderReport later adds
                // every basket ID that reports carry.
                if (!basketID.IsEmpty())
                {
                    autoCancelTask.BasketID = basketID;
                }
                // Queued before the map entry is added. When the task comes due, the consumer acts
                // on it only if its client basket ID is still in autoCancelBasketTaskMap.
                autoCancelQuery.TryAdd(autoCancelTask);

                autoCancelBasketTaskMap.TryAdd(basketOrder.ClientBasketID, autoCancelTask);

                // Listeners receive the new task with its full remaining count.
                AutoCancelTaskChanged?.Invoke(autoCancelTask);
            }
        }

        /// <summary>
        /// Rebuilds a basket from an existing implementation and registers it by force. The client
        /// basket ID is the largest among all children's batch orders. Each child gives one leg,
        /// copied from its batch order with the largest key. The basket IDs passed on are the
        /// distinct ones whose batch orders are not CANCELED, FILLED or REJECTED, so the first
        /// round cancels exactly those.
        /// </summary>
        public void AddBasket(Implementation obj)
        {
            AddBasket(new TRXBasketOrder()//重新构造篮子订单
            {
                ClientBasketID = obj.Children.SelectMany(i => i.BatchOrderMap).Select(i => i.Value.ClientBasketID).Max(),
                AlgoParameters = obj.AlgoParameters,
                TradeUnit = obj.Children.FirstOrDefault().TRXOrderReport.TradeUnit,
                Legs = obj.Children.Select(i => i.BatchOrderMap.OrderByDescending(j => j.Key).FirstOrDefault().Value).Select(i => new TRXBasketLegEx
                {
                    ClientOrderID = i.ClientOrderID,
                    ContractID = i.ContractID,
                    CreditPositionType = i.CreditPositionType,
                    HedgeFlag = i.HedgeFlag,
                    HKStockLotType = i.HKStockLotType,
                    IsCovered = i.IsCovered,
                    Market = i.Market,
                    OpenClose = i.OpenClose,
                    Price = i.Price,
                    PriceType = i.PriceType,
                    Quantity = (long)i.Quantity,
                    Side = i.Side,
                    Symbol = i.Symbol,
                    StrategyID = i.As<TRXOrderReportEx>().StrategyID
                }).Cast<TRXBasketLeg>().ToList(),

            }, 0, obj.Children.SelectMany(i => i.BatchOrderMap).Select(i => i.Value).Where(i => i.OrderStatus != TRXOrderStatus.CANCELED
                && i.OrderStatus != TRXOrderStatus.FILLED
                && i.OrderStatus != TRXOrderStatus.REJECTED).Select(i => i.BasketID).Distinct(), true);//加入自动撤补队列
        }

        /// <summary>
        /// Registers one order and returns whether it was accepted. Excluded stock types return
        /// false before anything else. When neither the config switch nor isForce is on, it returns
        /// true without registering anything. A non-zero clientOrderID replaces the order's own ID
        /// as the tracking key.
        /// </summary>
        public bool AddOrder(TRXSingleOrder singleOrder, int taskCount = 0, bool isForce = false,
            long clientOrderID = 0)
        {
            EX_Stock stock = DataCoach.Instance.GetStock(singleOrder.Symbol, singleOrder.Market);
            // A stock that GetStock cannot find is not excluded here.
            if (stock != null && autoCancelStockTypes.Contains(stock.SecurityTypeCode))
            {
                return false;
            }
            if (AutoCancelConfig.IsAutoCancel | isForce)
            {
                // The limit-price check applies only to BUY and ShortSell; orders on other sides
                // pass whatever their price type.
                if (singleOrder.PriceType != TRXPriceType.LIMIT && enableSides.Contains(singleOrder.Side))
                {
                    Toast.Show("篮子订单包含非限价单,自动撤补未生效");
                    return false;
                }

                //订阅
                string subMarket = singleOrder.Symbol + "." + singleOrder.Market.GetMarketName();
                // Single orders share the key-0 entry of BaseketSubMarketMap: a symbol's first
                // registration sets its count to 1, and each later one adds 1.
                if (!subMarket.IsEmpty())
                {
                    if (!BaseketSubMarketMap.TryAdd(0, new Dictionary<string, int> { { subMarket, 1 } }))
                    {
                        if (!BaseketSubMarketMap[0].ContainsKey(subMarket))
                        {
                            BaseketSubMarketMap[0].Add(subMarket, 1);
                        }
                        else
                        {
                            BaseketSubMarketMap[0][subMarket]++;
                        }
                    }

                    // Subscribes on every registration, including when the symbol was already
                    // counted.
                    HttpChannel.SubStock(subMarket);
                }

                // Zero means no override was given, so the order's own client ID becomes the key.
                if (clientOrderID == 0)
                {
                    clientOrderID = singleOrder.ClientOrderID;
                }
                // A key that is already tracked returns false and registers nothing else. The new
                // object starts with whatever report DataCoach holds for that client ID.
                if (!orderMap.TryAdd(clientOrderID, new AutoCancelObject(singleOrder)
                {
                    OrderReport = DataCoach.Instance.GetOrderReportByClientOrderID(clientOrderID)
                }))
                {
                    return false;
                }

                // Client basket ID 0 marks a single-order task; the consumer routes it by
                // ClientOrderID instead.
                AutoCancelTask autoCancelTask = new AutoCancelTask(singleOrder.TradeUnit, 0, AutoCancelConfig.TaskCount)
                {
                    DateTime = DateTime.Now.AddSeconds(AutoCancelConfig.Interval),
                    ClientOrderID = clientOrderID,
                };
                if (taskCount > 0)
                {
                    autoCancelTask.TaskLeftCount = taskCount;
                }
                else
                {
                    autoCancelTask.TaskLeftCount = AutoCancelConfig.TaskCount;
                }

                autoCancelQuery.TryAdd(autoCancelTask);

                // The row keeps the tracking ID, while the key used for AutoCancelOrderMap below
                // may be replaced.
                AutoCancelOrder autoCancelOrder = new AutoCancelOrder(autoCancelTask, clientOrderID);
                autoCancelOrderTaskMap.TryAdd(clientOrderID, autoCancelTask);
                // For a replacement order, StrategyID carries an order ID after "AutoCancel:". The
                // key becomes that order's client ID, so every round updates one row instead of
                // adding rows. For example, "AutoCancel:123" parses to 123, and the row is keyed
                // by order 123's client ID.
                if (singleOrder is TRXSingleOrderEx singleOrderEx)
                {
                    if (!singleOrderEx.StrategyID.IsEmpty() && long.TryParse(singleOrderEx.StrategyID.Replace("AutoCancel:", ""), out long orderId))
                    {
                        clientOrderID = DataCoach.Instance.GetOrderReport(orderId).ClientOrderID;
                    }
                }
                // A new key adds a row. An existing key hands the new round's task to the row
                // already shown, so its progress follows the latest round.
                if (AutoCancelOrderMap.TryAdd(clientOrderID, autoCancelOrder))
                {
                    AutoCancelOrderList.Add(autoCancelOrder);
                }
                else
                {
                    AutoCancelOrderMap[clientOrderID].AutoCancelTask = autoCancelTask;
                }
                AutoCancelTaskChanged?.Invoke(autoCancelTask);
            }
            return true;
        }

        /// <summary>
        /// Registers existing orders by force unless they are already tracked. Each becomes a new
        /// order for its LeavesQty, with StrategyID set to AutoCancelOrder.key plus the order ID.
        /// The report's client order ID is passed as the tracking key, so later reports for that
        /// order match.
        /// </summary>
        public void AddOrders(List<OrderInfo> orders)
        {
            int length = 0;
            foreach (OrderInfo order in orders)
            {
                if (!autoCancelOrderTaskMap.ContainsKey(order.TRXOrderReport.ClientOrderID))
                {
                    if (AddOrder(new TRXSingleOrderEx()
                    {
                        Market = order.TRXOrderReport.Market,
                        Symbol = order.TRXOrderReport.Symbol,
                        Price = order.TRXOrderReport.Price,
                        PriceType = order.TRXOrderReport.PriceType,
                        Quantity = (long)order.TRXOrderReport.LeavesQty,
                        Side = order.TRXOrderReport.Side,
                        HKStockLotType = order.TRXOrderReport.HKStockLotType,
                        CreditPositionType = order.TRXOrderReport.CreditPositionType,
                        StrategyID = AutoCancelOrder.key + order.TRXOrderReport.OrderID,
                        TradeUnit = order.TRXOrderReport.TradeUnit
                    }, 0, true, order.TRXOrderReport.ClientOrderID))
                    {
                        length++;
                    }
                }
            }

            // The count covers only orders that AddOrder accepted; orders already tracked or
            // refused are left out.
            Toast.Show(string.Format("共{0}条订单加入自动撤补队列", length));
        }

        /// <summary>
        /// Only zero is refused, with a toast for each field; any other value, including a negative
        /// one, passes.
        /// </summary>
        public bool CheckAutoCancelConfig(AutoCancelConfig autoCancelConfig)
        {
            if (autoCancelConfig.Interval == 0)
            {
                Toast.Show("[间隔时间]不能为0");
                return false;
            }

            if (autoCancelConfig.TaskCount == 0)
            {
                Toast.Show("[撤补次数]不能为0");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The live config is replaced and written to SQLite only after validation. An invalid
        /// config leaves the current one in place and returns false.
        /// </summary>
        public bool Save(AutoCancelConfig autoCancelConfig)
        {
            if (CheckAutoCancelConfig(autoCancelConfig))
            {
                AutoCancelConfig = autoCancelConfig;
                SqliteHelper.Instance(DBFileType.Durable).Update(AutoCancelConfig);
                return true;
            }
            return false;
        }

        /// <summary>
        /// For each distinct client basket ID among the implementation's batch orders, this
        /// unsubscribes the basket's symbols, ends its task and drops the basket. If no task
        /// exists, listeners still get a task for the implementation with count 0.
        /// </summary>
        public void Stop(Implementation implementation)
        {
            foreach (int i in implementation.Children.SelectMany(i => i.BatchOrderMap).Select(j => j.Value.ClientBasketID).Distinct())
            {
                if (BaseketSubMarketMap.TryRemove(i, out Dictionary<string, int> subMarketMap))
                {
                    HttpChannel.UnSubStock(subMarketMap.Keys.ToList());
                }

                if (autoCancelBasketTaskMap.TryRemove(i, out AutoCancelTask autoCancelTask))
                {
                    Stop(autoCancelTask);
                }
                else
                {
                    AutoCancelTaskChanged?.Invoke(new AutoCancelTask(implementation.AccountID, implementation.ClientBasketID, 0));
                }
                basketMap.TryRemove(i, out _);
            }
        }

        /// <summary>
        /// Single-order counterpart: ends the task tracked under the report's client order ID, or
        /// raises a zero-count task built from the report when none exists, then forgets the order.
        /// The client order ID is cast to int to fill the task's basket ID argument.
        /// </summary>
        public void Stop(TRXOrderReport orderReport)
        {
            if (OrderSubMarketMap.TryRemove(orderReport.ClientOrderID, out Dictionary<string, dynamic> subMarketMap))
            {
                HttpChannel.UnSubStock(subMarketMap.Keys.ToList());
            }

            if (autoCancelOrderTaskMap.TryRemove(orderReport.ClientOrderID, out AutoCancelTask autoCancelTask))
            {
                Stop(autoCancelTask);
            }
            else
            {
                AutoCancelTaskChanged?.Invoke(new AutoCancelTask(orderReport.TradeUnit, (int)orderReport.ClientOrderID, 0));
            }
            orderMap.TryRemove(orderReport.ClientOrderID, out _);
        }

        /// <summary>
        /// Flags a leg that still has quantity left but no market data or a zero Price, and only
        /// when EnableSell is set. The consumer then aborts the whole task. Legs with nothing left
        /// are never flagged.
        /// </summary>
        private static bool CheckMarket(AutoCancelObject i)
        {
            if (i.EnableQuantity > 0)
            {
                if (i.MarketData == null || i.Price == 0)
                {
                    return i.EnableSell;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the next round from legs with remaining quantity and EnableSell set, each at its
        /// current Price. It returns null when a working leg was rejected with a stopMessage error.
        /// When no leg qualifies it re-reads the legs up to 20 times, 100 ms apart, and may still
        /// return a basket with no legs.
        /// </summary>
        private static TRXBasketOrder CreateBasketRequest(AutoCancelBasket basket)
        {
            string message = null;
            // IsStopMessage fills message from the first leg that matched, so the toast names that
            // error.
            if (basket.LegMap.Where(i => i.Value.EnableQuantity > 0).Any(i => i.Value.OrderReport.OrderStatus == TRXOrderStatus.REJECTED && IsStopMessage(i.Value.OrderReport.ErrorMessage, out message)))
            {
                // A null result makes PlaceBasket set the task's counts to zero, so no further
                // rounds run.
                Toast.Show(message + ",自动撤补已终止");
                return null;
            }
            TRXBasketOrder trxBasketOrder = new TRXBasketOrder()
            {
                Legs = new List<TRXBasketLeg>()
            };

            int index = 0;
            while (trxBasketOrder.Legs.Count == 0 && index < 20)
            {
                List<AutoCancelObject> legs = basket.LegMap.Select(i => i.Value).ToList();

                trxBasketOrder = new TRXBasketOrder()
                {
                    AlgoParameters = basket.BasketOrder.AlgoParameters,
                    TradeUnit = basket.BasketOrder.TradeUnit,
                    Legs = legs.Where(i => i.EnableQuantity > 0 && i.EnableSell).Select(i =>
                    {
                        long orderID = i.OrderReport.OrderID;
                        // A leg that is itself a replacement carries an earlier order ID after
                        // "AutoCancel:". That ID is kept, so the chain keeps pointing at the same
                        // order; otherwise the leg's own OrderID is used.
                        if (long.TryParse(i.OrderReport.As<TRXOrderReportEx>().StrategyID.Replace("AutoCancel:", ""), out long id))
                        {
                            orderID = id;
                        }
                        return new TRXBasketLegEx()
                        {
                            Market = i.Leg.Market,
                            Symbol = i.Leg.Symbol,
                            Price = i.Price,
                            PriceType = i.Leg.PriceType,
                            Quantity = i.EnableQuantity,
                            Side = i.Leg.Side,
                            HKStockLotType = i.Leg.HKStockLotType,
                            CreditPositionType = i.Leg.CreditPositionType,
                            StrategyID = AutoCancelOrder.key + orderID
                        };
                    }).Cast<TRXBasketLeg>().ToList()
                };
                index++;
                // The pause before re-reading caps the retries at about 2 seconds in total.
                Thread.Sleep(100);
            }

            return trxBasketOrder;
        }

        /// <summary>
        /// Checks whether errorMessage contains any stopMessage key, in the dictionary's
        /// enumeration order, and returns the first match's value. An empty errorMessage gives
        /// false with message set to null.
        /// </summary>
        private static bool IsStopMessage(string errorMessage, out string message)
        {
            if (!errorMessage.IsEmpty())
            {
                foreach (var stop in stopMessage)
                {
                    if (errorMessage.Contains(stop.Key))
                    {
                        message = stop.Value;
                        return true;
                    }
                }
            }
            message = null;
            return false;
        }

        /// <summary>
        /// Each property set on the config causes one SQLite update.
        /// </summary>
        private void AutoCancelConfig_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            SqliteHelper.Instance(DBFileType.Durable).Update(AutoCancelConfig);
        }

        private void AutoCancelOrder_OnOrderCompleted(AutoCancelOrder autoCancelOrder)
        {
            // Marshalled to the UI thread because the list is bound; the Contains check turns a
            // second completion of the same row into a no-op.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (AutoCancelOrderList.Contains(autoCancelOrder))
                {
                    AutoCancelOrderList.Remove(autoCancelOrder);
                    AutoCancelOrderMap.TryRemove(autoCancelOrder.Order.TRXOrderReport.ClientOrderID, out _);
                }
            });
        }

        private void AutoCancelOrderList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SetOrderStatus();
        }

        private void DoModifyConfig()
        {
            AutoCancelConfigView.Show();
        }

        /// <summary>
        /// Stops one row: ends its task, removes it from the map, the list and the order queue,
        /// then cancels on the exchange. Without batch orders only the order itself is cancelled;
        /// otherwise every batch order is. Orders already CANCELED, FILLED or REJECTED are skipped
        /// in both cases.
        /// </summary>
        private void DoStopAutoCancelOrderCommand(AutoCancelOrder autoCancelOrder)
        {
            Stop(autoCancelOrder.AutoCancelTask);
            AutoCancelOrderMap.TryRemove(autoCancelOrder.ClientOrderId, out _);
            autoCancelOrderList.Remove(autoCancelOrder);
            orderMap.TryRemove(autoCancelOrder.ClientOrderId, out _);
            if (autoCancelOrder.Order != null)
            {
                OrderInfo info = DataCoach.Instance.GetOrderInfo(autoCancelOrder.Order.OrderID);
                // A non-empty BatchOrderMap means the row covers several exchange orders, and each
                // one is cancelled separately.
                if (info.BatchOrderMap.IsEmpty())
                {
                    if (!UnCancelStates.Contains(autoCancelOrder.Order.TRXOrderReport.OrderStatus))
                    {
                        HttpChannel.CancelOrder(new TRXOrderCancelRequest()
                        {
                            OrderID = autoCancelOrder.Order.TRXOrderReport.OrderID,
                            TradeUnit = autoCancelOrder.Order.TRXOrderReport.TradeUnit
                        });
                    }
                }
                else
                {
                    foreach (var kp in info.BatchOrderMap)
                    {
                        if (!UnCancelStates.Contains(kp.Value.OrderStatus))
                        {
                            HttpChannel.CancelOrder(new TRXOrderCancelRequest()
                            {
                                OrderID = kp.Value.OrderID,
                                TradeUnit = kp.Value.TradeUnit
                            });
                        }
                    };

                }

            }
        }

        /// <summary>
        /// True when any non-null report has a status value below CANCELED. The consumer then sends
        /// cancels. When all reports are null or at CANCELED and above, it places the next round
        /// directly.
        /// </summary>
        private bool EnableCancelBasket(IEnumerable<TRXOrderReport> reports)
        {
            return reports.Any(i => i != null && i.OrderStatus < TRXOrderStatus.CANCELED);
        }

        /// <summary>
        /// Attaches order details to a tracked row the first time info for its client order ID
        /// arrives; later info does not replace them.
        /// </summary>
        private void OnOrderInfo(OrderInfo orderInfo, DataOp? arg2)
        {
            if (AutoCancelOrderMap.TryGetValue(orderInfo.TRXOrderReport.ClientOrderID, out AutoCancelOrder autoCancelOrder))
            {
                if (autoCancelOrder.Order == null)
                {
                    autoCancelOrder.Order = orderInfo;
                }
            }
        }

        /// <summary>
        /// A positive client basket ID takes the basket path, and anything else takes the
        /// single-order path. Both lock the task, so reports for the same task are handled one at a
        /// time. Afterwards, a tracked row that has no details gets them from the order ID carried
        /// in StrategyID.
        /// </summary>
        private void OnOrderReport(TRXOrderReport orderReport, DataOp? arg2)
        {
            if (orderReport.ClientBasketID > 0)
            {
                if (autoCancelBasketTaskMap.TryGetValue(orderReport.ClientBasketID, out AutoCancelTask task))
                {
                    lock (task)
                    {
                        // Each report adds the basket ID it carries to the list of basket IDs, so
                        // later rounds cancel every reported basket ID.
                        task.BasketID = (task.BasketID ?? Enumerable.Empty<int>()).Union(new int[] { orderReport.BasketID }).ToArray();
                        if (basketMap.TryGetValue(orderReport.ClientBasketID, out AutoCancelBasket basket))
                        {
                            // A cancelled leg is finished: its object receives the final report
                            // and is disposed, and the task stops once no legs remain.
                            if (orderReport.OrderStatus == TRXOrderStatus.CANCELED)
                            {
                                if (basket.LegMap.TryRemove(orderReport.ClientOrderID, out AutoCancelObject order))
                                {
                                    order.OrderReport = orderReport;
                                    order.Dispose();
                                }

                                if (basket.LegMap.IsEmpty())
                                {
                                    Stop(task);
                                }
                            }
                            else if (orderReport.OrderStatus == TRXOrderStatus.REJECTED)
                            {
                                // A rejected leg ends the whole basket task. The leg's report is
                                // stored first, and the method returns before the placement check.
                                if (basket.LegMap.TryRemove(orderReport.ClientOrderID, out AutoCancelObject order))
                                {
                                    order.OrderReport = orderReport;
                                }

                                if (autoCancelBasketTaskMap.TryRemove(orderReport.ClientBasketID, out AutoCancelTask _task))
                                {
                                    Stop(_task);
                                }
                                return;
                            }
                            else
                            {
                                // Any other status only updates the leg's report.
                                if (basket.LegMap.TryGetValue(orderReport.ClientOrderID, out AutoCancelObject order))
                                {
                                    order.OrderReport = orderReport;
                                }
                            }

                            // When every remaining leg reports EnableTrade, the basket is removed,
                            // its legs are disposed and the next round is placed. Because the
                            // entry is removed first, later reports for this basket find nothing
                            // and change nothing.
                            if (basket.LegMap.All(i => i.Value.EnableTrade))
                            {
                                basketMap.TryRemove(orderReport.ClientBasketID, out _);
                                basket.LegMap.ForEach(i => i.Value.Dispose());
                                PlaceBasket(task, basket);
                            }
                        }
                    }
                }
            }
            else
            {
                if (autoCancelOrderTaskMap.TryGetValue(orderReport.ClientOrderID, out AutoCancelTask task))
                {
                    lock (task)
                    {
                        // For a single order, BasketID is set to the client order ID cast to int.
                        task.BasketID = new int[] { (int)orderReport.ClientOrderID };
                        if (orderMap.TryGetValue(orderReport.ClientOrderID, out AutoCancelObject order))
                        {
                            // On cancel or reject the order object is removed and the task
                            // stopped, so no replacement is placed; only the cancelled object is
                            // disposed.
                            if (orderReport.OrderStatus == TRXOrderStatus.CANCELED)
                            {
                                if (orderMap.TryRemove(orderReport.ClientOrderID, out AutoCancelObject c))
                                {
                                    c.OrderReport = orderReport;
                                    c.Dispose();
                                }
                                Stop(task);
                                return;
                            }
                            else if (orderReport.OrderStatus == TRXOrderStatus.REJECTED)
                            {
                                if (orderMap.TryRemove(orderReport.ClientOrderID, out AutoCancelObject c))
                                {
                                    c.OrderReport = orderReport;
                                }
                                Stop(task);
                                return;
                            }

                            order.OrderReport = orderReport;

                            // Replacement needs both EnableTrade and quantity left. Removing the
                            // entry before PlaceOrder means a second report for this ID finds
                            // nothing and cannot place it twice.
                            if (order.EnableTrade && order.EnableQuantity > 0)
                            {
                                orderMap.TryRemove(orderReport.ClientOrderID, out _);
                                order.Dispose();
                                PlaceOrder(task, order);
                            }
                        }
                    }
                }
            }

            // Runs on both paths, even when no task matched the report.
            if (AutoCancelOrderMap.TryGetValue(orderReport.ClientOrderID, out AutoCancelOrder autoCancelOrder))
            {
                if (autoCancelOrder.Order == null)
                {
                    long orderID = orderReport.OrderID;
                    // The order ID after "AutoCancel:", when present, takes precedence over the
                    // report's own OrderID for the lookup.
                    if (long.TryParse(orderReport.As<TRXOrderReportEx>().StrategyID.Replace("AutoCancel:", ""), out long id))
                    {
                        orderID = id;
                    }
                    autoCancelOrder.Order = DataCoach.Instance.GetOrderInfo(orderID);
                }
            }
        }

        /// <summary>
        /// Runs on a worker task. It first drops the current task and basket, so the consumer and
        /// later reports stop acting on them. It then builds and sends the next basket, and if
        /// rounds remain it registers the sent basket by force with the remaining count. A null or
        /// empty request sets the counts to zero and notifies listeners instead.
        /// </summary>
        private void PlaceBasket(AutoCancelTask cancelTask, AutoCancelBasket basket)
        {
            if (basket != null)
            {
                Task.Run(() =>
                {
                    autoCancelBasketTaskMap.TryRemove(cancelTask.ClientBasketID, out _);
                    basketMap.TryRemove(cancelTask.ClientBasketID, out _);
                    TRXBasketOrder basketRequest = CreateBasketRequest(basket);
                    if (basketRequest != null && basketRequest.Legs.Count > 0)
                    {
                        HttpChannel.BasketOrders(basketRequest);
                    }
                    else
                    {
                        cancelTask.TaskCount = 0;
                        cancelTask.TaskLeftCount = 0;
                        AutoCancelTaskChanged?.Invoke(cancelTask);
                    }

                    if (cancelTask.TaskLeftCount > 0)
                    {
                        AddBasket(basketRequest, cancelTask.TaskLeftCount, null, true);
                    }
                });
            }
        }

        /// <summary>
        /// Single-order counterpart on a worker task. Nothing is placed when no quantity remains,
        /// or when a rejection carried a stopMessage error, which is toasted. Otherwise the current
        /// task and order are dropped, and a new order for the remaining quantity at the object's
        /// Price is sent. If rounds remain, it is registered again by force.
        /// </summary>
        private void PlaceOrder(AutoCancelTask cancelTask, AutoCancelObject autoCancelObject)
        {
            if (autoCancelObject != null)
            {
                Task.Run(() =>
                {
                    if (autoCancelObject.EnableQuantity <= 0)
                    {
                        return;
                    }

                    if (autoCancelObject.EnableQuantity <= 0 || autoCancelObject.OrderReport.OrderStatus == TRXOrderStatus.REJECTED)
                    {
                        if (IsStopMessage(autoCancelObject.OrderReport.ErrorMessage, out string message))
                        {
                            Toast.Show(message + ",自动撤补已终止");
                            return;
                        }
                    }

                    autoCancelOrderTaskMap.TryRemove(cancelTask.ClientOrderID, out _);
                    orderMap.TryRemove(cancelTask.ClientOrderID, out _);
                    long orderID = autoCancelObject.OrderReport.OrderID;
                    // The ID after "AutoCancel:" in the current report takes precedence over its
                    // own OrderID, so each replacement keeps pointing back at the same order.
                    if (long.TryParse(autoCancelObject.OrderReport.As<TRXOrderReportEx>().StrategyID.Replace("AutoCancel:", ""), out long id))
                    {
                        orderID = id;
                        DataCoach.Instance.GetOrderInfo(orderID);
                    }
                    TRXSingleOrderEx singleOrderRequest = new TRXSingleOrderEx()
                    {
                        Market = autoCancelObject.SingleOrder.Market,
                        Symbol = autoCancelObject.SingleOrder.Symbol,
                        Price = autoCancelObject.Price,
                        PriceType = autoCancelObject.SingleOrder.PriceType,
                        Quantity = autoCancelObject.EnableQuantity,
                        Side = autoCancelObject.SingleOrder.Side,
                        HKStockLotType = autoCancelObject.SingleOrder.HKStockLotType,
                        CreditPositionType = autoCancelObject.SingleOrder.CreditPositionType,
                        StrategyID = AutoCancelOrder.key + orderID,
                        TradeUnit = autoCancelObject.SingleOrder.TradeUnit,
                    };
                    if (singleOrderRequest != null)
                    {
                        HttpChannel.NormalOrders(singleOrderRequest);

                    }
                    else
                    {
                        cancelTask.TaskCount = 0;
                        cancelTask.TaskLeftCount = 0;
                        AutoCancelTaskChanged?.Invoke(cancelTask);
                    }

                    // Worked example with 3 rounds: AddOrder sets TaskLeftCount to 3, and the
                    // consumer lowers it to 2 and cancels. The cancel report leads here, and
                    // AddOrder registers the new order with TaskLeftCount 2.
                    if (cancelTask.TaskLeftCount > 0)
                    {
                        AddOrder(singleOrderRequest, cancelTask.TaskLeftCount, true);//继续提交撤补
                    }
                });
            }
        }

        /// <summary>
        /// Counts the rows whose task Progress is below 1, and shows the indicator only when that
        /// count is positive.
        /// </summary>
        private void SetOrderStatus()
        {
            OrderTradingCount = AutoCancelOrderList.Count(i => i.AutoCancelTask.Progress < 1);
            OrderVisibility = OrderTradingCount > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Single consumer loop. TryTake with timeout -1 blocks until a task arrives and returns
        /// false only after the collection is marked complete, which ends the loop. Tasks are
        /// handled in queue order, each after its own due time. The work for a due task runs in its
        /// own Task.Run, so network calls do not hold up the next take.
        /// </summary>
        private void StartTimeTask()
        {
            Task.Run(() =>
            {
                while (true)
                {
                    if (!autoCancelQuery.TryTake(out AutoCancelTask cancelTask, -1))
                    {
                        break;
                    }

                    try
                    {
                        if (cancelTask.DateTime > DateTime.Now)
                        {
                            Thread.Sleep(cancelTask.DateTime - DateTime.Now);
                        }

                        // Basket branch: runs while rounds remain and the basket task is still
                        // tracked. The count drops before the cancel, so a task registered with 3
                        // rounds shows 2 left during its first cancel.
                        if (cancelTask.TaskLeftCount > 0 && autoCancelBasketTaskMap.ContainsKey(cancelTask.ClientBasketID))
                        {
                            cancelTask.TaskLeftCount--;
                            AutoCancelTaskChanged?.Invoke(cancelTask);
                            Task.Run(() =>
                            {
                                try
                                {
                                    AutoCancelBasket basket = null;
                                    if (basketMap.TryGetValue(cancelTask.ClientBasketID, out basket))
                                    {
                                        // One leg flagged by CheckMarket aborts the whole basket.
                                        // Legs are disposed, both entries removed, the count set
                                        // to zero and listeners told.
                                        if (basket.LegMap.Values.Any(i => CheckMarket(i)))
                                        {
                                            AutoCancelObject autoCancelObject = basket.LegMap.Values.FirstOrDefault(i => CheckMarket(i));
                                            if (autoCancelObject != null)
                                            {
                                                Toast.Show("[" + autoCancelObject.OrderReport.Symbol + "]行情数据异常,自动撤补被取消");
                                            }
                                            else
                                            {
                                                Toast.Show("行情数据异常,自动撤补被取消");
                                            }
                                            basket.LegMap.ForEach(i => i.Value.Dispose());
                                            basketMap.TryRemove(cancelTask.ClientBasketID, out _);
                                            autoCancelBasketTaskMap.TryRemove(cancelTask.ClientBasketID, out _);
                                            cancelTask.TaskLeftCount = 0;
                                            AutoCancelTaskChanged?.Invoke(cancelTask);
                                            return;
                                        }
                                    }

                                    if (basketMap.ContainsKey(cancelTask.ClientBasketID))
                                    {
                                        basket = basketMap[cancelTask.ClientBasketID];
                                    }

                                    // When basket IDs are known and the basket is tracked, every
                                    // ID is cancelled while any leg is still working; once none is
                                    // working, the next round is placed directly. Otherwise
                                    // PlaceBasket is called, which does nothing for a null basket.
                                    if (!cancelTask.BasketID.IsEmpty() && basket != null)
                                    {
                                        if (EnableCancelBasket(basket.LegMap.Select(i => i.Value.OrderReport)))
                                        {
                                            foreach (int basketID in cancelTask.BasketID)
                                            {
                                                HttpChannel.CancelBasketOrders(new TRXBasketCancelRequest
                                                {
                                                    BasketID = basketID,
                                                    TradeUnit = cancelTask.TradeUnit
                                                });
                                            }
                                        }
                                        else
                                        {
                                            PlaceBasket(cancelTask, basket);
                                        }
                                    }
                                    else
                                    {
                                        PlaceBasket(cancelTask, basket);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppLog.ShellLogger.Error(ex);
                                }
                            });
                        }
                        else if (cancelTask.TaskLeftCount > 0 && autoCancelOrderTaskMap.ContainsKey(cancelTask.ClientOrderID))
                        {
                            // Single-order branch, following the same pattern keyed by
                            // ClientOrderID.
                            cancelTask.TaskLeftCount--;
                            AutoCancelTaskChanged?.Invoke(cancelTask);
                            Task.Run(() =>
                            {
                                try
                                {
                                    AutoCancelObject autoCancelObject = null;
                                    // A market-data problem ends the task: the object is disposed,
                                    // entries are removed, the count is set to zero and listeners
                                    // are notified.
                                    if (orderMap.TryGetValue(cancelTask.ClientOrderID, out autoCancelObject) && CheckMarket(autoCancelObject))
                                    {
                                        if (autoCancelObject != null)
                                        {
                                            Toast.Show("[" + autoCancelObject.OrderReport.Symbol + "]行情数据异常,自动撤补被取消");
                                        }
                                        else
                                        {
                                            Toast.Show("行情数据异常,自动撤补被取消");
                                        }
                                        autoCancelObject.Dispose();
                                        orderMap.TryRemove(cancelTask.ClientOrderID, out _);
                                        autoCancelOrderTaskMap.TryRemove(cancelTask.ClientOrderID, out _);
                                        cancelTask.TaskLeftCount = 0;
                                        AutoCancelTaskChanged?.Invoke(cancelTask);
                                    }
                                    else
                                    {
                                        if (orderMap.ContainsKey(cancelTask.ClientOrderID))
                                        {
                                            autoCancelObject = orderMap[cancelTask.ClientOrderID];
                                        }

                                        // A live order is cancelled, and its cancel report then
                                        // triggers the replacement in OnOrderReport. An order that
                                        // has already finished is placed again at once.
                                        if (autoCancelObject != null)
                                        {
                                            if (EnableCancelBasket(new[] { autoCancelObject.OrderReport }))
                                            {
                                                HttpChannel.CancelOrder(new TRXOrderCancelRequest()
                                                {
                                                    OrderID = autoCancelObject.OrderReport.OrderID,
                                                    TradeUnit = cancelTask.TradeUnit
                                                });
                                            }
                                            else
                                            {
                                                PlaceOrder(cancelTask, autoCancelObject);
                                            }
                                        }
                                        else
                                        {
                                            // PlaceOrder does nothing when given a null object.
                                            PlaceOrder(cancelTask, autoCancelObject);
                                        }
                                    }
                                    // After the last round the row is removed. It is found by the
                                    // client ID of the order named in the current object's
                                    // StrategyID.
                                    if (cancelTask.TaskLeftCount == 0)
                                    {
                                        TRXOrderReport orderReport = DataCoach.Instance.GetOrderReportByClientOrderID(cancelTask.ClientOrderID);
                                        if (orderReport != null)
                                        {
                                            long orderID = autoCancelObject.OrderReport.OrderID;
                                            if (long.TryParse(autoCancelObject.OrderReport.As<TRXOrderReportEx>().StrategyID.Replace(AutoCancelOrder.key, ""), out orderID))
                                            {
                                                if (AutoCancelOrderMap.TryRemove(DataCoach.Instance.GetOrderReport(orderID).ClientOrderID, out AutoCancelOrder autoCancelOrder))
                                                {
                                                    AutoCancelOrderList.Remove(autoCancelOrder);
                                                }
                                            }
                                        }

                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppLog.ShellLogger.Error(ex);
                                }
                            });
                        }
                        else
                        {
                            // The task is no longer tracked or has no rounds left: its basket or
                            // order entry is dropped and the task is discarded.
                            basketMap.TryRemove(cancelTask.ClientBasketID, out _);
                            orderMap.TryRemove(cancelTask.ClientOrderID, out _);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLog.ShellLogger.Error(ex);
                    }
                }
            });
        }

        /// <summary>
        /// Sets both counts to zero, so the consumer drops the task when it comes due and the
        /// cleanup loop removes a basket task. It then notifies listeners and forgets a
        /// single-order task.
        /// </summary>
        private void Stop(AutoCancelTask autoCancelTask)
        {
            autoCancelTask.TaskLeftCount = 0;
            autoCancelTask.TaskCount = 0;
            AutoCancelTaskChanged?.Invoke(autoCancelTask);
            autoCancelOrderTaskMap.TryRemove(autoCancelTask.ClientOrderID, out _);
        }
    }
}
