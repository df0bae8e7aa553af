/*
 * Builds a tree of order rows from incoming order reports for display. UpdateOrder sorts each
 * report into one of three paths: a group keyed by the number after an auto-cancel prefix in
 * StrategyID, a child under a parent order, or a top-level order. All three paths share the static
 * OrderInfoHasMap, and UpdateOrder then lets the target row fold several reports into one summary
 * report. Assigning TRXOrderReport drives all derived display state: progress, brushes, the
 * parent's status summary, and option or future lookups. Children are swapped between a plain list
 * and an observable collection as selection changes, so quantity changes reach the UI only while
 * the row is selected.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

namespace GALRETRA.UI.Framework
{
    public class OrderInfo : Selectable<OrderInfo>
    {
        /// <summary>
        /// Prefix in a report's StrategyID. The text after it, parsed as a long, is the key of the
        /// group row that collects those reports.
        /// </summary>
        public const string AutoCancel = "AutoCancel:";
        /// <summary>
        /// Shared by all instances and threads; maps order IDs of creation and redemption orders
        /// and their children to their rows. This class only adds or overwrites entries.
        /// </summary>
        public readonly static ConcurrentDictionary<long, OrderInfo> ETFOrderMap = new ConcurrentDictionary<long, OrderInfo>();
        /// <summary>
        /// Global index of top-level, parent and auto-cancel group rows by order ID. UpdateOrder
        /// relies on it to find an existing row before creating one.
        /// </summary>
        public readonly static ConcurrentDictionary<long, OrderInfo> OrderInfoHasMap = new ConcurrentDictionary<long, OrderInfo>();
        /// <summary>
        /// Reports merged into this row, keyed by their own order ID. UpdateOrderReport combines
        /// them into one summary report once there are two or more.
        /// </summary>
        public readonly ConcurrentDictionary<long, TRXOrderReport> BatchOrderMap = new ConcurrentDictionary<long, TRXOrderReport>();
        /// <summary>
        /// Child rows by order ID. It is kept beside Children so lookups do not depend on which
        /// collection type Children currently is.
        /// </summary>
        public readonly ConcurrentDictionary<long, OrderInfo> ChildrenHasMap = new ConcurrentDictionary<long, OrderInfo>();
        private Brush approvalBrush;
        private List<OrderInfo> autoCancelOrders;
        /// <summary>
        /// Stays collapsed until UpdateOrderReport has merged at least two reports.
        /// </summary>
        private Visibility autoCancelOrdersVisibility = Visibility.Collapsed;
        private Brush color;
        /// <summary>
        /// Replaced wholesale on selection changes; see IsItemSelected.
        /// </summary>
        private IList<OrderInfo> children = new List<OrderInfo>();
        private string description;
        private EX_Future future;
        private TRXOrderReportEx lKXOrderInfo;
        private EX_Option option;
        private double progress;
        private int rejectCount;
        private EX_Stock stock;
        /// <summary>
        /// Guards swapping and inserting Children, since the selection swap runs on a worker
        /// thread.
        /// </summary>
        private object syncLock = new object();

        public OrderInfo()
        {
        }

        public OrderInfo(OrderInfo parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// The chained constructor sets Parent first, so the report setter below can already
        /// refresh the parent's summary.
        /// </summary>
        public OrderInfo(TRXOrderReport orderReport, OrderInfo parent) : this(parent)
        {
            // The cast yields null when the report is not a TRXOrderReportEx. The setter then only
            // stores null.
            TRXOrderReport = orderReport as TRXOrderReportEx;
            OrderID = orderReport.OrderID;
            // Seeds the batch with this report. A later report with another order ID makes the row
            // eligible for merging.
            BatchOrderMap.AddOrUpdate(orderReport.OrderID, key =>
            {
                return orderReport;
            }, (key, value) =>
            {
                return orderReport;
            });
        }

        /// <summary>
        /// Static, so it fires for changes on any row; handlers get the affected row as the
        /// argument.
        /// </summary>
        public static event Action<OrderInfo> OnChildrenChanged;

        public Brush ApprovalBrush
        {
            get { return approvalBrush; }
            set { Set(() => ApprovalBrush, ref approvalBrush, value); }
        }

        public List<OrderInfo> AutoCancelOrders
        {
            get { return autoCancelOrders; }
            set { Set(() => AutoCancelOrders, ref autoCancelOrders, value); }
        }

        public Visibility AutoCancelOrdersVisibility
        {
            get { return autoCancelOrdersVisibility; }
            set { Set(() => AutoCancelOrdersVisibility, ref autoCancelOrdersVisibility, value); }
        }

        public int BasketID { get; set; }

        public Brush Color
        {
            get { return color; }
            set { Set(() => Color, ref color, value); }
        }

        public override IList<OrderInfo> Children
        {
            get { return children; }
            set { Set(ref children, value, false); }
        }

        public string Description
        {
            get { return description; }
            set { Set(() => Description, ref description, value); }
        }

        /// <summary>
        /// Searched on every read. Matches an ETF entry whose MdETFSymbol equals the resolved
        /// stock's MdSymbol, and returns null when the list is empty or no stock resolves.
        /// </summary>
        public EX_ETFSecurity ETFSecurity
        {
            get
            {
                var eFTSecurities = DataCoach.Instance.GetDataList<EX_ETFSecurity>();
                if (eFTSecurities == null || eFTSecurities.Count == 0 || Stock == null)
                {
                    return null;
                }
                return eFTSecurities.FirstOrDefault(x => x.MdETFSymbol == Stock.MdSymbol);
            }
        }

        public EX_Future Future
        {
            get { return future; }
            set { Set(() => Future, ref future, value); }
        }

        public bool IsOrderEx
        {
            get
            {
                // Reads the field once into a local so that the null check and the member access
                // see the same report.
                var a = lKXOrderInfo;
                return a != null && a.ExtraTradingType != TRXExtraTradingRequestType.UnknownTradingRequestType;
            }
        }

        /// <summary>
        /// Picks the display name by market. Option markets use the option's ContractSymbol and
        /// futures exchanges use the future's ShortName, each looked up and cached on first use;
        /// anything else uses the stock's ShortName. Returns an empty string when nothing resolves.
        /// </summary>
        public string Name
        {
            get
            {
                if (lKXOrderInfo == null)
                {
                    return string.Empty;
                }
                var name = string.Empty;
                if (lKXOrderInfo.Market == TRXMarket.SZ_OPTION || lKXOrderInfo.Market == TRXMarket.SH_OPTION)
                {
                    if (Option == null)
                    {
                        Option = DataCoach.Instance.GetOption(lKXOrderInfo.Symbol, lKXOrderInfo.Market);
                    }
                    if (Option != null)
                    {
                        name = Option.ContractSymbol;
                    }
                }
                else if (lKXOrderInfo.Market == TRXMarket.CFFEX || lKXOrderInfo.Market == TRXMarket.DCE || lKXOrderInfo.Market == TRXMarket.CZCE || lKXOrderInfo.Market == TRXMarket.SHFE || lKXOrderInfo.Market == TRXMarket.INE)
                {
                    if (Future == null)
                    {
                        Future = DataCoach.Instance.GetFuture(lKXOrderInfo.Symbol, lKXOrderInfo.Market);
                    }
                    if (Future != null)
                    {
                        name = Future.ShortName;
                    }
                }
                else if (Stock != null)
                {
                    name = Stock.ShortName;
                }
                return name;
            }
        }

        /// <summary>
        /// Holds the status the order had just before it went to pending cancel; it is set only by
        /// the TRXOrderReport setter.
        /// </summary>
        public TRXOrderStatus OldOrdereStatus { get; private set; }

        /// <summary>
        /// Shows remaining working quantity over ordered quantity with group separators, for
        /// example 700 remaining of 1000 shows as 700/1,000 in an English culture. The second part
        /// is blank when there is no report.
        /// </summary>
        public string OnOrOrder
        {
            get { return string.Format("{0:N0}/{1:N0}", Quantity, TRXOrderReport?.Quantity); }
        }

        public EX_Option Option
        {
            get { return option; }
            set { Set(() => Option, ref option, value); }
        }

        public long OrderID { get; set; }

        /// <summary>
        /// Resolves the account from the report's TradeUnit and then the product from the account's
        /// ProductID. Returns null if the report, the account or the product is missing.
        /// </summary>
        public Tuple<CsrProduct, CsrAccount> Product
        {
            get
            {
                if (TRXOrderReport == null)
                {
                    return null;
                }
                var account = DataCoach.Instance.GetAccount(TRXOrderReport.TradeUnit);
                if (account == null)
                {
                    return null;
                }
                var product = DataCoach.Instance.GetProduct(account.ProductID);
                if (product == null)
                {
                    return null;
                }
                return new Tuple<CsrProduct, CsrAccount>(product, account);
            }
        }

        /// <summary>
        /// Formats as product short name followed by the account ID in parentheses. Each use of
        /// Product repeats the lookups.
        /// </summary>
        public string ProductName
        {
            get
            {
                if (Product != null)
                {
                    return string.Format("{0}({1})", Product.Item1?.ShortName, Product.Item2?.AccountID);
                }
                return string.Empty;
            }
        }

        public double Progress
        {
            get { return progress; }
            set { Set(() => Progress, ref progress, value); }
        }

        public long Quantity
        {
            get
            {
                // Remaining quantity counts only working children: new, partially filled,
                // pending cancel and pending new. Each contributes Quantity minus CumQty.
                // Example: a child with 1000 ordered and 300 filled adds 700. This throws if any
                // child has a null report.
                return (long)Children.Where(i => i.TRXOrderReport.OrderStatus == TRXOrderStatus.NEW || i.TRXOrderReport.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED || i.TRXOrderReport.OrderStatus == TRXOrderStatus.PENDING_CANCEL || i.TRXOrderReport.OrderStatus == TRXOrderStatus.PENDING_NEW).Sum(i => i.TRXOrderReport.Quantity - i.TRXOrderReport.CumQty);
            }
        }

        public int RejectCount
        {
            get { return rejectCount; }
            set { Set(() => RejectCount, ref rejectCount, value); }
        }

        public double StatusWidth
        {
            get
            {
                // Requires Product to resolve, because Item1 is read without a null check.
                // Advisor-managed products get the wider column.
                return Product.Item1.ManageModel == ManageModel.Advisor ? 270 : 150;
            }
        }

        /// <summary>
        /// Only a stock found by symbol lookup is cached in the field. The IPO fallback builds a
        /// new EX_Stock on every read. The first branch reads TRXOrderReport.Side directly, so a
        /// report must be set before this is read.
        /// </summary>
        public EX_Stock Stock
        {
            get
            {
                if (stock == null)
                {
                    // For creation and redemption the order symbol is a fund ID. The ETF table
                    // maps it to the tradable symbol for the same market, and the lookup key has
                    // the form symbol.market name.
                    if (TRXOrderReport.Side == TRXSide.Creation || TRXOrderReport.Side == TRXSide.Redemption)
                    {
                        var securities = DataCoach.Instance.GetDataList<EX_ETFSecurity>();
                        if (!securities.IsEmpty())
                        {
                            var et = securities.FirstOrDefault(x => x.FundID == TRXOrderReport.Symbol && x.Destination == TRXOrderReport.Market);
                            if (et != null)
                            {
                                stock = DataCoach.Instance.GetStock($"{et.Symbol}.{TRXOrderReport?.Market.GetMarketName()}");
                            }
                        }
                        // Falls back to the order's own symbol when no ETF entry matches or that
                        // stock is unknown.
                        if (stock == null)
                        {
                            stock = DataCoach.Instance.GetStock($"{TRXOrderReport?.Symbol}.{TRXOrderReport?.Market.GetMarketName()}");
                        }
                    }
                    else
                    {
                        stock = DataCoach.Instance.GetStock($"{TRXOrderReport?.Symbol}.{TRXOrderReport?.Market.GetMarketName()}");
                    }
                }
                if (stock != null)
                {
                    return stock;
                }
                // Tries the IPO table by symbol and converted market, then scans all IPO entries
                // for a matching IPO symbol and destination.
                IPOSecurity iPOSecurity = DataCoach.Instance.GetIPOSecurity(TRXOrderReport?.Symbol, Utils.Convert((TRXOrderReport?.Market).GetValueOrDefault()));
                if (iPOSecurity == null)
                {
                    iPOSecurity = DataCoach.Instance.GetData<IPOSecurity>().FirstOrDefault((i) => i.IpoSymbol == TRXOrderReport?.Symbol && i.Destintion == Utils.Convert((TRXOrderReport?.Market).GetValueOrDefault()));
                }
                if (iPOSecurity != null)
                {
                    return new EX_Stock
                    {
                        ShortName = iPOSecurity.Name,
                        Destination = Utils.Convert(iPOSecurity.Destintion)
                    };
                }
                // Here stock is still null, so callers get null when no source matches.
                return stock;
            }
        }

        public TRXOrderReportEx TRXOrderReport
        {
            get { return lKXOrderInfo; }
            set
            {
                // Captured before the store so that the pending-cancel status and the change event
                // below can look at the old report.
                var previousReport = lKXOrderInfo;
                if (value != null)
                {
                    // Remembers the status before a pending cancel so the earlier state stays
                    // visible. It becomes UNKNOWN when there was no earlier report.
                    if (value.OrderStatus == TRXOrderStatus.PENDING_CANCEL)
                    {
                        OldOrdereStatus = lKXOrderInfo?.OrderStatus ?? TRXOrderStatus.UNKNOWN;
                    }

                    // Registers this row and a snapshot of its children in the shared ETF map. The
                    // copy keeps enumeration stable while Children may be swapped on another
                    // thread.
                    if (value.Side == TRXSide.Redemption || value.Side == TRXSide.Creation)
                    {
                        ETFOrderMap.AddOrUpdate(value.OrderID, this, (k, v) => this);
                        var etfOI = new List<OrderInfo>(Children);
                        foreach (var item in etfOI)
                        {
                            ETFOrderMap.AddOrUpdate(item.OrderID, item, (k, v) => item);
                        }
                    }
                    BasketID = value.BasketID;
                }
                Set(() => TRXOrderReport, ref lKXOrderInfo, value);
                if (value != null)
                {
                    // Floating-point ratio of filled to ordered quantity, for example CumQty 250
                    // of 1000 gives 0.25. A zero Quantity yields NaN or Infinity under double
                    // division.
                    Progress = (double)TRXOrderReport.CumQty / TRXOrderReport.Quantity;
                    Color = TRXOrderStatus2Brush.ToBrush(TRXOrderReport.OrderStatus);
                    ApprovalBrush = TRXOrderStatus2Brush.ToBrush(TRXOrderReport.ApprovalStatus);
                }
                // Fires only when replacing a report that had a symbol, so the first assignment
                // and placeholder reports without a symbol do not raise the event.
                if (previousReport?.Symbol != null)
                {
                    OnChildrenChanged?.Invoke(this);
                }
                // Keeps the parent's per-status summary current after this child's status changes.
                Parent?.SetDescription();
                RaisePropertyChanged(nameof(TRXOrderReport));
                // Runs last, so the option or future lookups use the newly stored market and
                // symbol.
                SetSecurity();
            }
        }

        public EX_Vote Vote
        {
            get
            {
                // The order's Price carries the proposal code. It is matched to ProposalCode
                // within 0.0001 rather than by exact equality of doubles.
                var votes = DataCoach.Instance.GetDataList<EX_Vote>();
                if (votes == null)
                {
                    return null;
                }
                return votes.FirstOrDefault(i => i.VoteCode == TRXOrderReport.Symbol && Math.Abs(i.ProposalCode - TRXOrderReport.Price) < 0.0001);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown ID. UpdateOrder checks ContainsOrderChild
        /// before using it.
        /// </summary>
        public OrderInfo this[long orderID]
        {
            get { return ChildrenHasMap[orderID]; }
        }

        public override bool IsItemSelected
        {
            get { return base.IsItemSelected; }
            // The swap runs on a worker thread under syncLock. Selecting wraps the children in an
            // observable collection that raises quantity and child-change notifications.
            // Deselecting unhooks that handler and copies back to a plain list, so unselected rows
            // stop reacting to child changes.
            set
            {
                base.IsItemSelected = value;
                Task.Run(() =>
                {
                    lock (syncLock)
                    {
                        if (!value)
                        {
                            var observableChildren = Children as DispatcherObservableCollection<OrderInfo>;
                            if (observableChildren != null)
                            {
                                observableChildren.CollectionChanged -= OrderInfos_CollectionChanged;
                            }
                            Children = new List<OrderInfo>(Children);
                            return;
                        }
                        var oi = new DispatcherObservableCollection<OrderInfo>(Children);
                        Children = oi;
                        oi.CollectionChanged += OrderInfos_CollectionChanged;
                    }
                });
            }
        }

        /// <summary>
        /// Returns the row the report landed in: the group row, the parent row or the top-level
        /// row. Rows created here are added to orderInfos when it is given. The auto-cancel path
        /// wins even when the report also has a ParentOrderID.
        /// </summary>
        public static OrderInfo UpdateOrder(TRXOrderReport orderReport, IList<OrderInfo> orderInfos = null, bool isSecond = false)
        {
            OrderInfo i;
            var orderReportEx = orderReport as TRXOrderReportEx;
            long key;
            // All conditions must hold. For example StrategyID AutoCancel:100 sends the report to
            // the group keyed 100, while a non-numeric suffix falls through to the other paths.
            if (orderReportEx != null && !orderReportEx.StrategyID.IsEmpty() && orderReportEx.StrategyID.StartsWith(AutoCancel) && long.TryParse(orderReportEx.StrategyID.Replace(AutoCancel, ""), out key))
            {
                if (!OrderInfoHasMap.TryGetValue(key, out i))
                {
                    // The placeholder gets no batch entry of its own, so merging starts with the
                    // second report added to the group.
                    i = new OrderInfo(null)
                    {
                        TRXOrderReport = new TRXOrderReportEx { OrderID = key, StrategyID = orderReportEx.StrategyID }, OrderID = key
                    };
                    OrderInfoHasMap.TryAdd(key, i);
                    if (orderInfos != null)
                    {
                        orderInfos.Add(i);
                    }
                }
                i.BatchOrderMap.AddOrUpdate(orderReport.OrderID, key2 =>
                {
                    return orderReport;
                }, (key2, value) =>
                {
                    return orderReport;
                });
            }
            else if (orderReport.ParentOrderID > 0)
            {
                // With isSecond set no placeholder parent is created, so the parent must already
                // be in the map for the lookup below.
                if (!OrderInfoHasMap.ContainsKey(orderReport.ParentOrderID) && !isSecond)
                {
                    i = new OrderInfo(null)
                    {
                        TRXOrderReport = new TRXOrderReportEx
                        {
                            OrderID = orderReport.ParentOrderID,
                            StrategyID = orderReport.As<TRXOrderReportEx>().StrategyID,
                            Symbol = orderReport.Symbol,
                            Market = orderReport.Market,
                            Side = orderReport.Side,
                            CreditPositionType = orderReport.CreditPositionType,
                            HedgeFlag = orderReport.HedgeFlag,
                            TradeUnit = orderReport.TradeUnit,
                            ClientID = orderReport.ClientID,
                            ParentOrderID = orderReport.ParentOrderID,
                            BasketID = orderReport.BasketID,
                            ClientBasketID = orderReport.ClientBasketID,
                            IsParentOrder=true,
                            IsChildOrder=false
                        },
                        OrderID = orderReport.ParentOrderID,
                        BasketID = orderReport.BasketID
                    };
                    OrderInfoHasMap.TryAdd(orderReport.ParentOrderID, i);
                    if (orderInfos != null)
                    {
                        orderInfos.Add(i);
                    }
                }
                i = OrderInfoHasMap[orderReport.ParentOrderID];
                if (i.ContainsOrderChild(orderReport.OrderID))
                {
                    // DataCoach decides whether the incoming report supersedes the stored one. If
                    // it does not, the child and the reject count stay as they were.
                    if (DataCoach.CheckReplaceOrderReport(i[orderReport.OrderID].TRXOrderReport, orderReport))
                    {
                        i[orderReport.OrderID].TRXOrderReport = orderReport as TRXOrderReportEx;
                        i.RejectCount = i.Children.Count(a => a.TRXOrderReport.OrderStatus == TRXOrderStatus.REJECTED);
                        // Called directly so that Quantity change notification is raised even when
                        // no handler is attached to the child.
                        i.Item_PropertyChanged(null, null);
                    }
                }
                else
                {
                    var oi = new OrderInfo(orderReport, i)
                    {
                        OrderID = orderReport.OrderID,
                        BasketID = orderReport.BasketID
                    };
                    i.AddChild(oi);
                }
            }
            else
            {
                // The && stops the row from being built when the ID is already present. isNew is
                // true only for the call whose TryAdd wins.
                var isNew = !OrderInfoHasMap.ContainsKey(orderReport.OrderID) && OrderInfoHasMap.TryAdd(orderReport.OrderID, new OrderInfo(orderReport, null) { BasketID = orderReport.BasketID });
                i = OrderInfoHasMap[orderReport.OrderID];
                // A new row is assigned its report a second time here, so the setter's side
                // effects run again along with the batch entry and reject count.
                if (isNew || DataCoach.CheckReplaceOrderReport(i.TRXOrderReport, orderReport))
                {
                    i.TRXOrderReport = orderReport as TRXOrderReportEx;
                    i.BatchOrderMap.AddOrUpdate(orderReport.OrderID, key2 =>
                    {
                        return orderReport;
                    }, (key2, _value) =>
                    {
                        return orderReport;
                    });
                    i.RejectCount = i.Children.Count(a => a.TRXOrderReport.OrderStatus == TRXOrderStatus.REJECTED);
                }
                if (orderInfos != null & isNew)
                {
                    orderInfos.Add(i);
                }
            }
            // For parent rows the batch usually holds at most one entry, so this returns early.
            // Group rows and rows with several reports under one ID get a merged summary.
            i.UpdateOrderReport();
            return i;
        }

        /// <summary>
        /// Reads this row's report Side, so the parent must already have a report. New children go
        /// to the front so the newest appears first.
        /// </summary>
        public void AddChild(OrderInfo orderInfo)
        {
            if (TRXOrderReport.Side == TRXSide.Creation || TRXOrderReport.Side == TRXSide.Redemption)
            {
                ETFOrderMap.TryAdd(orderInfo.OrderID, orderInfo);
            }
            // TryAdd keeps the first row for a duplicate ID, but the Insert below still adds the
            // new row to Children.
            ChildrenHasMap.TryAdd(orderInfo.OrderID, orderInfo);
            lock (syncLock)
            {
                Children.Insert(0, orderInfo);
                SetDescription();
                RejectCount = Children.Count(a => a.TRXOrderReport.OrderStatus == TRXOrderStatus.REJECTED);
            }
        }

        public bool ContainsOrderChild(long orderID)
        {
            return ChildrenHasMap.ContainsKey(orderID);
        }

        /// <summary>
        /// Returns the same instance, not a copy.
        /// </summary>
        public OrderInfo ToNewOrderInfo()
        {
            return this;
        }

        /// <summary>
        /// Removing the handler before adding it keeps each child subscribed once, however many
        /// times the collection changes.
        /// </summary>
        private void OrderInfos_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(() => Quantity, false);
            OnChildrenChanged?.Invoke(this);
            foreach (var item in Children)
            {
                item.PropertyChanged -= Item_PropertyChanged;
                item.PropertyChanged += Item_PropertyChanged;
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(() => Quantity, false);
        }

        /// <summary>
        /// Works on a snapshot of Children. Any exception, for example from a child without a
        /// report, leaves Description unchanged.
        /// </summary>
        private void SetDescription()
        {
            try
            {
                var cOrderInfo = new List<OrderInfo>(Children);
                var description = string.Format("合计:[{0}]笔   ", cOrderInfo.Count);
                // Builds a total line plus one entry per status with a non-zero count, skipping
                // UNKNOWN, e.g. "合计:[3]笔   " followed by each status description and count.
                foreach (var item in this.Enums<TRXOrderStatus>().Where(i => i != TRXOrderStatus.UNKNOWN))
                {
                    int count = cOrderInfo.Count(i => i.TRXOrderReport.OrderStatus == item);
                    if (count > 0)
                    {
                        description += string.Format("{0}:[{1}]笔   ", item.GetDescription(), count);
                    }
                }
                Description = description;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only option and futures markets are resolved eagerly. Other markets resolve lazily
        /// through Stock.
        /// </summary>
        private void SetSecurity()
        {
            if (lKXOrderInfo == null)
            {
                return;
            }
            if (lKXOrderInfo.Market == TRXMarket.SZ_OPTION || lKXOrderInfo.Market == TRXMarket.SH_OPTION)
            {
                Option = DataCoach.Instance.GetOption(lKXOrderInfo.Symbol, lKXOrderInfo.Market);
            }
            else if (lKXOrderInfo.Market == TRXMarket.CFFEX || lKXOrderInfo.Market == TRXMarket.DCE || lKXOrderInfo.Market == TRXMarket.CZCE || lKXOrderInfo.Market == TRXMarket.SHFE || lKXOrderInfo.Market == TRXMarket.INE)
            {
                Future = DataCoach.Instance.GetFuture(lKXOrderInfo.Symbol, lKXOrderInfo.Market);
            }
        }

        private void UpdateOrderReport()
        {
            // Merging needs at least two reports; with zero or one the stored report stays as it
            // is.
            if (BatchOrderMap.IsEmpty() || BatchOrderMap.Count <= 1)
            {
                return;
            }
            // LINQ ordering is stable, so reports are sorted by descending LeavesQty with ties
            // kept in ascending order ID. The first entry, most still open, is named last; the
            // final entry, least open with the highest ID among ties, is named frist.
            List<TRXOrderReport> orderReports = BatchOrderMap.OrderBy(i => i.Key).Select(i => i.Value).OrderByDescending(i => i.LeavesQty).ToList();
            TRXOrderReportEx last = orderReports.FirstOrDefault().As<TRXOrderReportEx>();
            TRXOrderReportEx frist = orderReports.LastOrDefault().As<TRXOrderReportEx>();
            // Totals span every merged report. For example fills of 300 for 3000 and 200 for 2100
            // give CumQty 500 and AvgPrice 5100 / 500 = 10.2; AvgPrice is 0 when nothing filled.
            var total = orderReports.Sum(i => i.TotalTradingAmount);
            var cumQty = orderReports.Sum(i => i.CumQty);
            // Assigning through the property runs the setter again, so progress, brushes and the
            // parent's summary reflect the merged totals. LeavesQty is the first entry's Quantity
            // minus the summed fills.
            TRXOrderReport = new TRXOrderReportEx
            {
                AlgoParameters = last.AlgoParameters,
                ApprovalStatus = frist.ApprovalStatus,
                ApprovalTime = frist.ApprovalTime,
                Approver = frist.Approver,
                AvgPrice = cumQty == 0 ? 0 : total / cumQty,
                BasketID = last.BasketID,
                BlockTradeType = frist.BlockTradeType,
                ClientBasketID = last.ClientBasketID,
                ClientID = last.ClientID,
                ClientOrderID = last.ClientOrderID,
                ContractID = frist.ContractID,
                ContractName = frist.ContractName,
                ContractNO = frist.ContractNO,
                ContractPhone = frist.ContractPhone,
                CounterSeatNO = frist.CounterSeatNO,
                CreditPositionType = frist.CreditPositionType,
                CumQty = orderReports.Sum(i => i.CumQty),
                ExtraTradingType = frist.ExtraTradingType,
                HedgeFlag = frist.HedgeFlag,
                HKStockLotType = frist.HKStockLotType,
                InstructionID = frist.InstructionID,
                IsChildOrder = frist.IsChildOrder,
                IsCovered = frist.IsCovered,
                IsParentOrder = frist.IsParentOrder,
                LeavesQty = last.Quantity - cumQty,
                LiquidityType = frist.LiquidityType,
                Market = frist.Market,
                OpenClose = frist.OpenClose,
                OrderID = last.OrderID,
                OrderStatus = frist.OrderStatus,
                OrderTime = last.OrderTime,
                ParentOrderID = last.ParentOrderID,
                Price = frist.Price,
                PriceType = frist.PriceType,
                Quantity = last.Quantity,
                Side = frist.Side,
                StrategyID = frist.StrategyID,
                Symbol = frist.Symbol,
                TotalTradingAmount = total,
                TradeUnit = frist.TradeUnit,
                TransactTime = frist.TransactTime,
            };
            // The error text is carried over only when it lacks that phrase. A null message also
            // leads here and copies null.
            if (frist.ErrorMessage?.Contains("do not cancel again") != true)
            {
                TRXOrderReport.ErrorMessage = frist.ErrorMessage;
            }

            // Gives each batch report its own unparented row, newest OrderTime first, for the
            // auto-cancel detail list.
            AutoCancelOrders = BatchOrderMap.Select((i) => new OrderInfo { TRXOrderReport = i.Value as TRXOrderReportEx }).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToList();
            AutoCancelOrdersVisibility = Visibility.Visible;
        }
    }
}
