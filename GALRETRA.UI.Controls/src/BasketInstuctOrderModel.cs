/*
 * Wraps one instruction basket for display: it builds an InstructOrderModel for each leg and keeps
 * the basket's orders, algo parent orders, fills and per-key fill summaries in UI-bound
 * collections. Fills arrive through AddTrade for plain trades or AddCytaTix for algo fills. Each
 * fill is de-duplicated by trade ID in a concurrent map, put at the top of its list, then folded
 * into the summary row for its trade unit, symbol, market and side. Each summary update recomputes
 * Progress as filled quantity over the legs' total instruction quantity, and a ratio of exactly 1
 * sends a stop action for the basket. The cancel command sends cancel requests for the open
 * children of the selected algo parent orders.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
namespace GALRETRA.UI.Controls
{
    public class BasketInstuctOrderModel : SelectorItem<InstructionBasket>
    {
        /// <summary>
        /// Keyed by trade ID; TryAdd here gates AddCytaTix, so an algo fill reported twice is
        /// listed and summed once.
        /// </summary>
        ConcurrentDictionary<string, TradeReport> CytaTixMap = new ConcurrentDictionary<string, TradeReport>();
        /// <summary>
        /// Same de-duplication for plain fills passed to AddTrade.
        /// </summary>
        ConcurrentDictionary<string, TradeReport> TradeMap = new ConcurrentDictionary<string, TradeReport>();

        private OrderInfo selecteAlgoOrder;
        private OrderInfo selectedOrder;
        private double progress;

        private DispatcherObservableCollection<OrderInfo> algoOrders = new DispatcherObservableCollection<OrderInfo>();
        private DispatcherObservableCollection<TradeReport> algoSummaryTradeReport = new DispatcherObservableCollection<TradeReport>();
        private DispatcherObservableCollection<TradeReport> cytaTixs = new DispatcherObservableCollection<TradeReport>();
        private DispatcherObservableCollection<OrderInfo> orders = new DispatcherObservableCollection<OrderInfo>();
        private DispatcherObservableCollection<TradeReport> summaryTradeReport = new DispatcherObservableCollection<TradeReport>();
        private DispatcherObservableCollection<TradeReport> trades = new DispatcherObservableCollection<TradeReport>();

        /// <summary>
        /// InstructOrders is built once here from the basket's legs, and OnContentChanged does not
        /// rebuild it, so CalProgress keeps summing these models' instruction quantities.
        /// </summary>
        public BasketInstuctOrderModel(InstructionBasket instructionBasket, InstructManager instructManager)
        {
            Content = instructionBasket;
            this.InstructManager = instructManager;
            InstructOrders = instructionBasket.Legs.Select(i => new InstructOrderModel(i, InstructManager, this)).ToList();

            // The command can run only while at least one algo parent is selected; the handler
            // clears all selections on every path except a declined confirmation.
            CancelParentLegsCommand = new RelayCommand(DoCancelParentLegsCommand, () => AlgoOrders.Any(i => i.IsSelected == true));
        }

        public DispatcherObservableCollection<OrderInfo> AlgoOrders
        {
            get => algoOrders;
            set => Set(() => AlgoOrders, ref algoOrders, value);
        }

        public DispatcherObservableCollection<TradeReport> AlgoSummaryTradeReport
        {
            get => algoSummaryTradeReport;
            set => Set(() => AlgoSummaryTradeReport, ref algoSummaryTradeReport, value);
        }

        public DispatcherObservableCollection<TradeReport> CytaTixs
        {
            get => cytaTixs;
            set => Set(() => CytaTixs, ref cytaTixs, value);
        }

        public DateTime EndTime
        {
            get => com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(Content.EndTime);
        }

        public TRXInstructionStatus InstructionStatus
        {
            get => (TRXInstructionStatus)Content.InstructionStatus;
        }

        public InstructManager InstructManager { get; private set; }

        public List<InstructOrderModel> InstructOrders { get; set; }

        public DispatcherObservableCollection<OrderInfo> Orders
        {
            get => orders;
            set => Set(() => Orders, ref orders, value);
        }

        /// <summary>
        /// A change to a different non-null order also moves InstructManager.SelectedLeg to the leg
        /// whose instruction ID matches the order's. When no leg matches, SelectedLeg becomes null.
        /// Setting null or the same order leaves the leg alone.
        /// </summary>
        public OrderInfo SelectedOrder
        {
            get => selectedOrder;
            set
            {
                var cur = selectedOrder;
                Set(() => SelectedOrder, ref selectedOrder, value);

                if (value != null && cur != value)
                {
                    InstructManager.SelectedLeg = InstructManager.Legs.FirstOrDefault(i => i.InstructOrderModel.Content.InstructionId == value.TRXOrderReport.InstructionID);
                }
            }
        }

        public OrderInfo SelecteAlgoOrder
        {
            get => selecteAlgoOrder;
            set
            {
                Set(() => SelecteAlgoOrder, ref selecteAlgoOrder, value);
            }
        }

        public DateTime StartTime
        {
            get => com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(Content.StartTime);
        }

        /// <summary>
        /// Derived from Content on every read; OnContentChanged raises change notices for it along
        /// with the other derived properties.
        /// </summary>
        public System.Windows.Media.Brush StatusBrush { get => InstructionStatus.ToBrush(); }

        public DispatcherObservableCollection<TradeReport> SummaryTradeReport
        {
            get => summaryTradeReport;
            set => Set(() => SummaryTradeReport, ref summaryTradeReport, value);
        }

        public DispatcherObservableCollection<TradeReport> Trades
        {
            get => trades;
            set => Set(() => Trades, ref trades, value);
        }

        public RelayCommand CancelParentLegsCommand { get; set; }

        public double Progress
        {
            get => progress;
            set => Set(() => Progress, ref progress, value);
        }

        /// <summary>
        /// Yields plain orders first, then algo parents, each from a ToList snapshot, so either
        /// collection may change while a caller is still iterating.
        /// </summary>
        public IEnumerable<OrderInfo> GetOrders()
        {
            foreach (var order in Orders.ToList())
            {
                yield return order;
            }

            foreach (var order in AlgoOrders.ToList())
            {
                yield return order;
            }
        }

        /// <summary>
        /// Raises PropertyChanged for every readable public property, so derived values such as
        /// StartTime, EndTime, InstructionStatus and StatusBrush refresh after the basket is
        /// replaced.
        /// </summary>
        public override void OnContentChanged(InstructionBasket value)
        {
            base.OnContentChanged(value);

            foreach (var pro in GetType().GetProperties())
            {
                if (pro.CanRead)
                {
                    RaisePropertyChanged(pro.Name);
                }
            }
        }

        /// <summary>
        /// Finds or creates the algo summary row for the fill's key, then recomputes it from every
        /// CytaTixs entry with that key. Example: fills of 100 at 10.0 (amount 1000) and 300 at
        /// 10.4 (amount 3120) give amount 4120, quantity 400 and price 4120 / 400 = 10.3.
        /// </summary>
        public void SummaryCytaTix(TRXTradeReport tradeReport)
        {

            var trade = AlgoSummaryTradeReport.FirstOrDefault(i => CompareTrade(tradeReport, i));

            if (trade == null)
            {
                // The row starts as a deep clone, so rewriting its totals leaves the fill it came
                // from unchanged.
                trade = new TradeReport() { TRXTradeReport = tradeReport.DeepClone() };
                AlgoSummaryTradeReport.Insert(0, trade);
            }

            // Totals are rebuilt from every algo fill of the row's unit, symbol, market and side
            // rather than added to, so calling this again for the same key gives the same row.
            trade.TRXTradeReport.TradeAmount = CytaTixs.Where(i => CompareTrade(tradeReport, i)).Sum(i => i.TRXTradeReport.TradeAmount);
            trade.TRXTradeReport.TradeQuantity = CytaTixs.Where(i => CompareTrade(tradeReport, i)).Sum(i => i.TRXTradeReport.TradeQuantity);
            trade.TRXTradeReport.TradePrice = trade.TRXTradeReport.TradeAmount / trade.TRXTradeReport.TradeQuantity;

            // The fields were set in place rather than the report being replaced, so the row is
            // told to refresh its TRXTradeReport binding.
            trade.RaisePropertyChanged(() => trade.TRXTradeReport);

            CalProgress();
        }

        /// <summary>
        /// Unlike SummaryCytaTix, the first fill for a key only inserts a clone of that fill.
        /// Totals are recomputed from Trades only when a later fill with the same key arrives.
        /// AddTrade inserts into Trades before calling this, so the recompute includes the newest
        /// fill.
        /// </summary>
        public void SummaryTrade(TRXTradeReport tradeReport)
        {
            var trade = SummaryTradeReport.FirstOrDefault(i => CompareTrade(tradeReport, i));

            if (trade == null)
                SummaryTradeReport.Insert(0, new TradeReport() { TRXTradeReport = tradeReport.DeepClone() });
            else
            {
                trade.TRXTradeReport.TradeAmount = Trades.Where(i => CompareTrade(tradeReport, i)).Sum(i => i.TRXTradeReport.TradeAmount);
                trade.TRXTradeReport.TradeQuantity = Trades.Where(i => CompareTrade(tradeReport, i)).Sum(i => i.TRXTradeReport.TradeQuantity);
                trade.TRXTradeReport.TradePrice = trade.TRXTradeReport.TradeAmount / trade.TRXTradeReport.TradeQuantity;

                trade.RaisePropertyChanged(() => trade.TRXTradeReport);
            }
            CalProgress();
        }

        /// <summary>
        /// Progress is plain plus algo fill quantity over the sum of leg instruction quantities;
        /// for example 400 + 600 filled against legs of 1000 and 1000 gives 1000 / 2000 = 0.5.
        /// </summary>
        void CalProgress()
        {
            Progress = (Trades.Sum(i => i.TRXTradeReport.TradeQuantity) + CytaTixs.Sum(i => i.TRXTradeReport.TradeQuantity)) * 1.0 / InstructOrders.Sum(i => i.Content.InstructionQty);

            // Only an exact ratio of 1 sends the stop action, so a ratio above 1 sends nothing.
            // The action goes out again from each later summary update that still lands on 1.
            if (Progress == 1)
            {
                HttpChannel.SendInstrustBasketAction(new TRXInstructionActionRequest()
                {
                    ActionType = TRXInstructionActionType.InstructionStopAction,
                    TradeUnit = Content.Account,
                    BasketId = Content.BasketId,
                });
            }
        }

        /// <summary>
        /// Shows the basket name with its start and end times formatted as hours, minutes and
        /// seconds.
        /// </summary>
        public override string ToString()
        {
            return string.Format("篮子指令 [{0}],开始时间:[{1:HH:mm:ss}],结束时间:[{2:HH:mm:ss}]", Content.BasketName, StartTime, EndTime);
        }

        /// <summary>
        /// A fill whose trade ID is already in CytaTixMap is ignored entirely, with no list insert,
        /// summary or progress change.
        /// </summary>
        public void AddCytaTix(TradeReport trade)
        {
            if (CytaTixMap.TryAdd(trade.TRXTradeReport.TradeID, trade))
            {
                CytaTixs.Insert(0, trade);

                SummaryCytaTix(trade.TRXTradeReport);
            }

        }

        /// <summary>
        /// Same flow for plain fills: a repeated trade ID is dropped, otherwise the fill goes into
        /// Trades before SummaryTrade runs.
        /// </summary>
        public void AddTrade(TradeReport trade)
        {
            if (TradeMap.TryAdd(trade.TRXTradeReport.TradeID, trade))
            {
                Trades.Insert(0, trade);

                SummaryTrade(trade.TRXTradeReport);
            }
        }

        /// <summary>
        /// Two fills share a summary row when trade unit, symbol, market and side all match; price
        /// and order IDs are not compared.
        /// </summary>
        static bool CompareTrade(TRXTradeReport tradeReport, TradeReport i)
        {
            return i.TRXTradeReport.TradeUnit == tradeReport.TradeUnit
                                        && i.TRXTradeReport.Symbol == tradeReport.Symbol
                                        && i.TRXTradeReport.Market == tradeReport.Market
                                        && i.TRXTradeReport.Side == tradeReport.Side;
        }

        /// <summary>
        /// Collects the open children of the selected parents, asks for confirmation only when the
        /// user config enables it, sends one cancel request per child, then clears the selections.
        /// </summary>
        private void DoCancelParentLegsCommand()
        {
            // Open children are those not Cancelled, Filled or Rejected.
            // This is the same set HasInTransit treats as in transit.
            var cancelOrders = AlgoOrders.Where(i => i.IsSelected == true).SelectMany(i => i.Children).Select(i => i.TRXOrderReport).Where(i => i.OrderStatus != TRXOrderStatus.CANCELED
                                                                                                                         && i.OrderStatus != TRXOrderStatus.FILLED
                                                                                                                         && i.OrderStatus != TRXOrderStatus.REJECTED).ToList();

            // With nothing to cancel, the selections are still cleared before returning, and a
            // toast reports it.
            if (cancelOrders.IsEmpty())
            {
                AlgoOrders.ForEach(i => i.IsSelected = false);
                Toast.Show("未找到任何可撤子单");

                return;
            }

            // A null user config skips the prompt, and the dialog's noTipAction callback sets
            // IsTipOnCancelOrder to false so the prompt stops appearing.
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true)
            {
                if (MessageBoxEx.Show("是否撤单选中母单的所有在途子单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, noTipAction: () =>
                {
                    DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false;
                }) != MessageBoxResult.Yes)
                {
                    // Any answer other than Yes returns here, leaving the selections in place and
                    // sending no requests.
                    return;
                }
            }

            // Each request carries the child's own order ID and trade unit; no result is checked
            // here, so the closing toast counts requests sent, not orders cancelled.
            foreach (var order in cancelOrders)
            {

                HttpChannel.CancelOrders(new TRXOrderCancelRequest() { OrderID = order.OrderID, TradeUnit = order.TradeUnit });
            }

            AlgoOrders.ForEach(i => i.IsSelected = false);

            Toast.Show($"撤销指令发送完成,共发出[{cancelOrders.Count()}]条撤单请求");
        }

        /// <summary>
        /// Checks algo children first, then plain orders. A parent's own status is never checked,
        /// only its children's, and empty collections give false.
        /// </summary>
        public bool HasInTransit()
        {
            if (AlgoOrders.Any(i => i.Children.Any(j => j.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
                                                     && j.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED
                                                     && j.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED)))
            {
                return true;
            }

            if (Orders.Any(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
                                    && i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED
                                    && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED))
            {
                return true;
            }

            return false;
        }
    }
}
