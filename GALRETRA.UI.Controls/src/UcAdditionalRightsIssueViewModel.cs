/*
 * Backs a screen for rights-offering and additional-issue trades, keeping an account list, that
 * account's eligible positions and its matching orders in step with a shared data store. Account
 * lists from the store fill the account collection and pick a default account; picking an account
 * rebuilds the position and order lists. Single position, order and connection-status events then
 * patch those lists in place. The selected account and the selected position feed the Trade
 * object, and its order-success event moves the view to tab index 1.
 */
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using com.galretra.api.impl;
using com.galretra.api;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class UcAdditionalRightsIssueViewModel : BaseViewModel
    {
        public List<TRXMarket> Markets { get; } = new List<TRXMarket>()
        {
            TRXMarket.SH_A,
            TRXMarket.SZ_A,
        };

        /// <summary>
        /// The order matters: InitProperty creates Trade before any subscription can deliver an
        /// event. In design mode Trade stays null.
        /// </summary>
        public UcAdditionalRightsIssueViewModel()
        {
            InitProperty();
            InitSubEvent();
            InitCommand();
        }

        public RelayCommand<DispatcherObservableCollection<OrderInfo>> CancelAllOrderCommand { get; set; }

        public RelayCommand<DispatcherObservableCollection<OrderInfo>> CancelOrderCommand { get; set; }

        public BaseTrade CurrentTrade
        {
            get { return currentTrade; }
            set { Set(() => CurrentTrade, ref currentTrade, value); }
        }

        public DispatcherObservableCollection<OrderInfo> OrderInfos
        {
            get { return orderInfos; }
            set { Set(() => OrderInfos, ref orderInfos, value); }
        }

        public DispatcherObservableCollection<TraSecPosition> PositionList
        {
            get { return positionList; }
            set { Set(() => PositionList, ref positionList, value); }
        }

        public RelayCommand<TraSecFund> ReConnectCommand { get; private set; }

        /// <summary>
        /// Picking a position prefills Trade with the position's stock and available quantity. The
        /// price falls back to 0 when the position has no stock.
        /// </summary>
        public TraSecPosition SelectedPosition
        {
            get { return selectedPosition; }
            set
            {
                // Set runs first, so the view sees the new selection even if the prefill below
                // throws.
                Set(() => SelectedPosition, ref selectedPosition, value);
                if (value != null)
                {
                    Trade.Stock = value.Stock;
                    Trade.EntrustQty = value.TRXPosition.AvailableQty;
                    Trade.EntrustPrice = value.Stock?.NotradePrice ?? 0;
                }
            }
        }

        /// <summary>
        /// Changing the account narrows both lists to that account. Set must run before the
        /// rebuild, because CheckPosition and CheckOrder read SelectedTraSecFund. With the old
        /// value they would filter for the previous account.
        /// </summary>
        public TraSecFund SelectedTraSecFund
        {
            get { return selectedTraSecFund; }
            set
            {
                Set(() => SelectedTraSecFund, ref selectedTraSecFund, value);
                if (value != null)
                {
                    Trade.TradeUnit = value.TRXBalance.TradeUnit;
                    // The position list is rebuilt sorted by symbol. Later additions from
                    // OnPosition are appended at the end, so they break this order until the next
                    // rebuild.
                    PositionList = DataCoach.Instance.GetData<TRXPosition>().Where(i => CheckPosition(i)).Select(i => new TraSecPosition()
                    {
                        TRXPosition = i
                    }).OrderBy(i => i.TRXPosition.Symbol).ToDispatcherObservableCollection();
                    SetOrderInfos();
                }
            }
        }

        public int TabIndex
        {
            get { return tabIndex; }
            set { Set(() => TabIndex, ref tabIndex, value); }
        }

        /// <summary>
        /// Created in InitProperty and never replaced. The selection setters write straight into
        /// it, so they rely on it being non-null.
        /// </summary>
        public AdditionalRightsIssue Trade { get; set; }

        public DispatcherObservableCollection<TraSecFund> TraSecFundCollection
        {
            get { return traSecFundCollection; }
            set { Set(() => TraSecFundCollection, ref traSecFundCollection, value); }
        }

        private DispatcherObservableCollection<OrderInfo> orderInfos = new DispatcherObservableCollection<OrderInfo>();

        private DispatcherObservableCollection<TraSecFund> traSecFundCollection = new DispatcherObservableCollection<TraSecFund>();

        private BaseTrade currentTrade;

        private DispatcherObservableCollection<TraSecPosition> positionList;

        private TraSecPosition selectedPosition;

        private TraSecFund selectedTraSecFund;

        private int tabIndex;

        private bool CheckOrder(OrderInfo order)
        {
            // An order is shown only for the selected account and only for the additional-issue
            // and rights-offering request types (the screen's trade sends RightsOffering). The
            // order's TradeUnit is compared against the account ID.
            return SelectedTraSecFund != null
                && (order.TRXOrderReport.ExtraTradingType == TRXExtraTradingRequestType.AdditionalIssue
                || order.TRXOrderReport.ExtraTradingType == TRXExtraTradingRequestType.RightsOffering)
                && order.TRXOrderReport.TradeUnit == SelectedTraSecFund.Account.AccountID;
        }

        private bool CheckPosition(TRXPosition position)
        {
            // A position is eligible only for the selected account's trade unit and only for the
            // rights-offering position type. With no account selected, nothing passes.
            return SelectedTraSecFund != null && position.TradeUnit == SelectedTraSecFund.TRXBalance.TradeUnit
                && position.As<TRXPositionEx>().StockPositionType == TRXStockPositionType.RightsOfferingPositionType;
        }

        private void DoCancelAllOrder(DispatcherObservableCollection<OrderInfo> selectable)
        {
            // Cancellable here means not filled, cancelled, expired or rejected; any other
            // status is sent a cancel request. The query is not materialised, so it is
            // re-evaluated by IsEmpty, the loop and the final Count.
            var source = selectable.Where(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
            && i.TRXOrderReport.OrderStatus != TRXOrderStatus.EXPIRED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED);
            if (source.IsEmpty())
            {
                Toast.Show("无可撤单订单");
                return;
            }
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true)
            {
                if (MessageBoxEx.Show("是否撤销全部订单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () =>
                                 {
                                     DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false;
                                 }) != MessageBoxResult.Yes) return;
            }
            foreach (var order in source)
            {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest() { TradeUnit = order.TRXOrderReport.TradeUnit, OrderID = order.OrderID });
            }
            Toast.Show($"撤销指令发送完成,共发出[{source.Count()}]条撤单请求");
        }

        private void DoCancelOrder(DispatcherObservableCollection<OrderInfo> selectable)
        {
            // Unlike cancel-all, this keeps only rows the user ticked. ToList fixes the set, so
            // the count in the final message equals the requests sent.
            var source = selectable.Where(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
            && i.TRXOrderReport.OrderStatus != TRXOrderStatus.EXPIRED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED && i.IsSelected == true).ToList();
            if (source.IsEmpty())
            {
                // Selection is cleared both here and after sending. If the user declines the
                // confirmation, the method returns early and the ticks stay.
                selectable.ForEach(i => i.IsSelected = false);
                Toast.Show("未选中可撤单订单");
                return;
            }
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true)
            {
                // The callback passed here turns IsTipOnCancelOrder off, so later cancels skip
                // this prompt.
                if (MessageBoxEx.Show("是否撤单选中的订单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () =>
                                 {
                                     DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false;
                                 }) != MessageBoxResult.Yes) return;
            }
            foreach (var order in source)
            {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest() { TradeUnit = order.TRXOrderReport.TradeUnit, OrderID = order.OrderID });
            }
            selectable.ForEach(i => i.IsSelected = false);
            Toast.Show($"撤销指令发送完成,共发出[{source.Count()}]条撤单请求");
        }

        private void DoReConnectCommand(TraSecFund obj)
        {
            // Reconnects by the account's trade unit. The command's can-execute check has already
            // ruled out null and connected accounts.
            HttpChannel.ReconnectTradeUnit(obj.TRXBalance.TradeUnit);
        }

        /// <summary>
        /// Used as the cancel-selected command's can-execute check: it is true when at least one
        /// row is ticked and false for a null collection.
        /// </summary>
        private bool EnableDoOrder(DispatcherObservableCollection<OrderInfo> arg)
        {
            if (arg != null)
                return arg.Contains(i => i.IsSelected == true);
            return false;
        }

        private void InitCommand()
        {
            // Reconnect is offered only for a non-null account that is not Connected. Cancel-all
            // has no can-execute check and decides inside DoCancelAllOrder.
            ReConnectCommand = new RelayCommand<TraSecFund>(DoReConnectCommand
                , i => i != null && i.ConnectStatus != TRXTradeUnitConnectStatus.Connected);
            CancelAllOrderCommand = new RelayCommand<DispatcherObservableCollection<OrderInfo>>(DoCancelAllOrder);
            CancelOrderCommand = new RelayCommand<DispatcherObservableCollection<OrderInfo>>(DoCancelOrder, EnableDoOrder);//订单撤单
        }
        private void InitProperty()
        {
            // At construction no account is selected yet, so CheckPosition rejects every position
            // and PositionList starts empty but non-null. OnPosition needs it non-null to add to
            // it.
            if (!DesignerHelper.IsInDesignModeStatic)
            {
                Trade = new AdditionalRightsIssue();
                Trade.OnOrderSuccess += Item_OnOrderSuccess;
                PositionList = DataCoach.Instance.GetData<TRXPosition>().Where(i => CheckPosition(i)).Select(i => new TraSecPosition()
                {
                    TRXPosition = i
                }).OrderBy(i => i.TRXPosition.Symbol).ToDispatcherObservableCollection();
            }

        }
        private void InitSubEvent()
        {
            // Handlers run whenever the store publishes. The account handler receives a whole
            // list; the others receive one item plus an optional operation, which they ignore.
            DataCoach.Instance.SubSingleEvent<TRXTradeUnitConnStatusNotice>(OnTRXTradeUnitConnStatusNotice);
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            DataCoach.Instance.SubSingleEvent<TRXPosition>(OnPosition);
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnOrderInfo);
        }
        /// <summary>
        /// Runs after the trade reports an order success. It moves the view to tab index 1,
        /// whatever the trade type.
        /// </summary>
        private void Item_OnOrderSuccess(TradeType obj)
        {
            TabIndex = 1;
        }
        /// <summary>
        /// Merges accounts into the collection, keyed by trade unit equal to AccountID. Existing
        /// entries are updated in place and new ones are appended. Processing in AccountID order
        /// means a fresh load lists the accounts sorted. For example, IDs B then A with an empty
        /// collection add A, then B.
        /// </summary>
        private void OnCsrAccount(List<CsrAccount> obj)
        {
            foreach (var item in obj.OrderBy(i => i.AccountID))
            {
                var acconnted = TraSecFundCollection.FirstOrDefault(i => i.TRXBalance?.TradeUnit == item.AccountID);
                var connStatusNotice = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == item.AccountID);
                if (acconnted != null)
                {
                    // With no status notice yet, both statuses fall back to their enum defaults.
                    acconnted.ConnectStatus = connStatusNotice?.ConnStatus ?? default(TRXTradeUnitConnectStatus);
                    acconnted.Status = connStatusNotice?.Status ?? default(TRXTradeUnitStatus);
                    // Without a stored balance, a blank balance carrying only the trade unit is
                    // used. This keeps TRXBalance non-null for the trade-unit lookups elsewhere.
                    acconnted.TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new TRXBalanceEx() { TradeUnit = item.AccountID };
                }
                else
                    TraSecFundCollection.Add(new TraSecFund()
                    {
                        ConnectStatus = connStatusNotice?.ConnStatus ?? default(TRXTradeUnitConnectStatus),
                        Status = connStatusNotice?.Status ?? default(TRXTradeUnitStatus),
                        TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new TRXBalanceEx() { TradeUnit = item.AccountID }
                    });
            }
            // Only the first load picks a default account. Its setter then rebuilds positions and
            // orders; later loads keep the user's choice.
            if (SelectedTraSecFund == null)
            {
                SelectedTraSecFund = TraSecFundCollection.FirstOrDefault();
            }
        }
        /// <summary>
        /// Orders for other accounts or other request types are dropped here.
        /// </summary>
        private void OnOrderInfo(OrderInfo order, DataOp? arg2)
        {
            if (CheckOrder(order))
            {
                // The match is by order ID. A new order goes to the top, which fits the
                // newest-first sort in SetOrderInfos. A known order only gets its report replaced,
                // so the row object and its IsSelected flag survive.
                var findOrder = OrderInfos.FirstOrDefault(i => i.TRXOrderReport.OrderID == order.OrderID);
                if (findOrder == null)
                {
                    OrderInfos.Insert(0, order);
                }
                else
                {
                    findOrder.TRXOrderReport = order.TRXOrderReport;
                }
            }
        }
        /// <summary>
        /// A position is identified by symbol plus market. An update replaces the report on the
        /// existing row, so the same row object stays in the list.
        /// </summary>
        private void OnPosition(TRXPosition position, DataOp? arg2)
        {
            if (CheckPosition(position))
            {
                var findPosition = PositionList.FirstOrDefault(i => i.TRXPosition.Symbol == position.Symbol && i.TRXPosition.Market == position.Market);
                if (findPosition != null)
                {
                    findPosition.TRXPosition = position;
                }
                else
                    PositionList.Add(new TraSecPosition() { TRXPosition = position });
            }
        }
        private void OnTRXTradeUnitConnStatusNotice(TRXTradeUnitConnStatusNotice tRXTradeUnitConnStatusNotice, DataOp? dataop)
        {
            // Any message on the notice is shown to the user whatever account it concerns.
            if (!tRXTradeUnitConnStatusNotice.Message.IsEmpty())
            {
                Toast.Show(tRXTradeUnitConnStatusNotice.Message);
            }
            if (!TraSecFundCollection.IsEmpty())
            {
                // Updates every account entry whose trade unit matches. If none match, the notice
                // only has the toast effect above.
                foreach (var item in TraSecFundCollection.Where(i => i.TRXBalance.TradeUnit == tRXTradeUnitConnStatusNotice.TradeUnit))
                {
                    item.Status = tRXTradeUnitConnStatusNotice.Status;
                    item.ConnectStatus = tRXTradeUnitConnStatusNotice.ConnStatus;
                }
            }
        }
        /// <summary>
        /// Replaces the whole collection rather than clearing it, so bindings pick up the new
        /// instance through the OrderInfos setter. The list is sorted newest first by order time.
        /// </summary>
        private void SetOrderInfos()
        {
            OrderInfos = DataCoach.Instance.GetDataList<OrderInfo>().Where(i => CheckOrder(i)).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
        }
    }
}
