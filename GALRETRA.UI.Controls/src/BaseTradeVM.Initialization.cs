/*
 * Wires up the trade view model's commands, default state and data-feed subscriptions, then keeps
 * its fund, position and amount fields in step with incoming updates. InitCommand, InitProperty
 * and InitSubEvent must run before the handlers below can work, since they create the commands,
 * the delayed-refresh actions and the DataCoach callbacks. Account, balance and connection updates
 * all go through OnCsrAccount or CreateProductList. Position updates are keyed into PositionMap
 * under positionLocker. The algo-modify path cancels the live algo order, waits for the cancel,
 * then re-enters the remaining quantity as a normal order.
 */
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Prism.Commands;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
public abstract partial class BaseTradeVM : BaseViewModel
{
    /// <summary>
    /// Binds every command to its handler. Where a predicate is given, it gates the command:
    /// cancel-all-child needs a non-null row, reconnect needs a fund that is not Connected, batch
    /// sell needs at least one selected position, and modify-algo needs a selected algo order that
    /// IsCompleted does not treat as finished.
    /// </summary>
    private void InitCommand()
    {
        CancelAllChildOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoCancelAllChildOrderCommand, (selectable) => selectable != null);
        CancelAllOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoCancelAllOrder);
        CancelChildOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoCancelChildOrderCommand, EnableDoOrder);
        CancelOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoCancelOrder, EnableDoOrder);
        DoubleCancelOrderCommand = new RelayCommand<OrderInfo>(DoDoubleCancelOrderCommand);
        ChangeCheckCommand = new RelayCommand<DataGrid>(DoChangeCheckCommand);
        DoAlgoOrderCommand = new RelayCommand(DoAlgoOrder);
        DoOrderCommand = new RelayCommand(DoOrder);
        ExcelExportCommand = new RelayCommand<DataGrid>(ExportDataToCsv);
        ReConnectCommand = new RelayCommand<TraSecFund>(DoReConnectCommand, i => i != null && i.ConnectStatus != com.galretra.api.TRXTradeUnitConnectStatus.Connected);
        RefrushBlanceCommand = new RelayCommand(DoRefrushBlanceCommand);
        RefrushPositionCommand = new RelayCommand(DoRefrushPositionCommand);
        ResumeAlgoOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoResumeAlgoOrderCommand);
        StockCallBack = new CallBackCommand(DoStockCallBack);
        FutureCallBack = new CallBackCommand(DoFutureCallBack);
        SuspendAlgoOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoSuspendAlgoOrderCommand);
        RefrushOrderCommand = new RelayCommand(DoRefrushOrderCommand);
        RefrushTradeCommand = new RelayCommand(DoRefrushTradeCommand);
        SetEnturstQtyCommand = new DelegateCommand<object>(OnSetEnturstQty);
        ClickTraSecPositionCommand = new RelayCommand(DoClickTraSecPositionCommand);
        DoubleClickTraSecPositionCommand = new RelayCommand(DoDoubleClickTraSecPositionCommand);
        BatchSellCommand = new RelayCommand(DoBatchSellCommand, () => TraSecPositionCollection != null && TraSecPositionCollection.Any(i => i.IsSelected));
        PopupOutUserOrdersCommand = new RelayCommand(DoPopupOutUserOrdersCommand);
        SaveUserOrder = new RelayCommand(DoSaveUserOrder);
        AutoCancelCommand = new RelayCommand(DoAutoCancelCommand);
        QuickTradeCommand = new RelayCommand(DoQuickTradeCommand);
        ClearQuickTradeCommand = new RelayCommand(DoClearQuickTradeCommand);
        ModifyAlgoParam = new RelayCommand(DoModifyAlgoParam, () => SelectedTraClientOrderAlgo != null && !IsCompleted(SelectedTraClientOrderAlgo.TRXOrderReport));
    }

    /// <summary>
    /// FILLED, REJECTED and CANCELED count as finished; any other status leaves the order open and
    /// modifiable.
    /// </summary>
    private bool IsCompleted(com.galretra.api.TRXOrderReport report)
    {
        return report.OrderStatus == com.galretra.api.TRXOrderStatus.FILLED ||
                    report.OrderStatus == com.galretra.api.TRXOrderStatus.REJECTED ||
                    report.OrderStatus == com.galretra.api.TRXOrderStatus.CANCELED;
    }
    private void DoModifyAlgoParam()
    {
        // Modifying is refused when more than one shareholder account is loaded; the handler shows
        // a toast and does nothing else.
        if (ShareHolderList.Count > 1)
        {
            Toast.Show("多股东账户不支持修改算法交易");
            return;
        }

        var info = SelectedTraClientOrderAlgo;
        var order = SelectedTraClientOrderAlgo.TRXOrderReport;
        var parameters = new com.galretra.api.TRXAlgoParameters();
        // The replacement order copies the live order's routing fields, but its quantity starts at
        // LeavesQty, not the original Quantity.
        com.galretra.api.TRXSingleOrder insertInfo = new com.galretra.api.TRXSingleOrder
        {
            ContractID = order.ContractID,
            Market = order.Market,
            CreditPositionType = order.CreditPositionType,
            HedgeFlag = order.HedgeFlag,
            IsCovered = order.IsCovered,
            HKStockLotType = order.HKStockLotType,
            OpenClose = order.OpenClose,
            Price = order.Price,
            PriceType = order.PriceType,
            Quantity = (long)order.LeavesQty,
            Side = order.Side,
            Symbol = order.Symbol,
            TradeUnit = order.TradeUnit
        };
        // A single leg is built from the original order quantity for the algorithm dialog; the
        // symbol comes from Stock when set, else from Symbol.
        var legs = new[]
        {
            new BasketLegTemplate
                {
                    Price = order.Price,
                    Quantity = (long)order.Quantity,
                    Symbol = Stock != null ? Stock.Symbol : Symbol,
                    PriceTypeName = PriceType.GetDescription(),
                    PriceType = order.PriceType.ToString().ToEnum<PriceType>(),
                    TRXSide = insertInfo.Side,
                    MarketType = insertInfo.Market
                }
        };
        // Only an explicit true from the dialog continues; false or null abandons the change with
        // nothing cancelled.
        if (UcAlgorithmOrder.Show(parameters, selectedTraSecFund.Account, legs, true) == true && insertInfo != null)
        {
            // This switch reads the view model's current PriceType, not the order's. Any type
            // other than LIMIT or FAR_BEST sends a zero price.
            switch (PriceType)
            {
                case com.galretra.api.TRXPriceType.LIMIT:
                case com.galretra.api.TRXPriceType.FAR_BEST:
                    break;
                default:
                    insertInfo.Price = 0;
                    break;
            }

            insertInfo.AlgoParameters = parameters;
            LoadingView.Show(completedSignal =>
            {
                // 判断当前算法委托单是否已撤销，无需进行二次撤单
                CanceledAlgoOrderIds.Add(order.OrderID);
                // The ID is recorded before the cancel request is sent. If the order is already
                // CANCELED, no request is sent.
                if (order.OrderStatus != com.galretra.api.TRXOrderStatus.CANCELED)
                {
                    HttpChannel.CancelOrder(new com.galretra.api.TRXOrderCancelRequest
                    {
                        OrderID = order.OrderID,
                        TradeUnit = order.TradeUnit
                    });
                }

                // 等待状态成功修改或者超时
                if (order.OrderStatus == com.galretra.api.TRXOrderStatus.CANCELED || SemaphoreHelper.Wait(order.OrderID.ToString(), 2000))
                {
                    // 撤单成功
                    var qty = legs.FirstOrDefault().Quantity - order.Quantity + info.TRXOrderReport.LeavesQty;
                    // Worked example: leg quantity 1000, order quantity 1000, LeavesQty 600 gives
                    // 1000 - 1000 + 600 = 600. A leg of 300 with the same order gives -100, so
                    // nothing is placed.
                    if (qty <= 0)
                    {
                        Toast.Show("剩余数量不足，无法继续下单");
                        return;
                    }

                    insertInfo.Quantity = (long)qty;
                    // Price and price type come from the leg after the dialog, not from
                    // insertInfo's copied values.
                    insertInfo.Price = legs.FirstOrDefault().Price;
                    insertInfo.PriceType = legs.FirstOrDefault().PriceType.ToString().ToEnum<com.galretra.api.TRXPriceType>().GetValueOrDefault();
                    HttpChannel.NormalOrders(insertInfo);
                }
                else
                {
                    // 撤单失败，删除已上报撤单ID
                    CanceledAlgoOrderIds.Remove(order.OrderID);
                }
            }, "正在加载");
        }
    }

    private void DoClearQuickTradeCommand()
    {
        // Removes all views held by the shared ViewManager.
        Component.ViewUtils.ViewManager.Instance.Clear();
    }

    private void DoQuickTradeCommand()
    {
        // TradeView is shown only when it carries a ViewAttribute (inherited attributes included);
        // otherwise the command does nothing.
        var attr = typeof(TradeView).GetAttribute<Component.ViewUtils.ViewAttribute>(true);
        if (attr != null)
            Component.ViewUtils.ViewManager.Instance.Show<TradeView>(attr);
    }

    private System.Collections.IList DoFutureCallBack(string filter, int pageNum, int pageSize)
    {
        // Matching is case-insensitive because both sides are upper-cased; only contracts marked
        // IsTrading are listed, ordered by MdSymbol.
        var orderEnumerable = DataCoach.Instance.GetData<EX_Future>().Where(i => i.IsTrading && i.MdSymbol.ToUpper().Contains(filter.ToUpper())).OrderBy(i => i.MdSymbol);
        // pageNum is zero-based: pageNum 2 with pageSize 20 skips 40 items and returns items 41 to
        // 60.
        var pageEnumerable = orderEnumerable.Skip(pageNum * pageSize).Take(pageSize);
        return pageEnumerable.ToList();
    }

    protected void InitProperty()
    {
        // Each entry is keyed by a collection property name, and its action reassigns that
        // collection to a dispatcher-bound copy via ToDispatcherObservableCollection.
        DelayNotificationMaps = new Dictionary<string, DelayNotification<bool>>
        {
            {
                nameof(TraTransactionComCollection),
                new DelayNotification<bool>(
                    (b) => TraTransactionComCollection = TraTransactionComCollection.ToDispatcherObservableCollection())
            },
            {
                nameof(TraTransactionAlgoCollection),
                new DelayNotification<bool>(
                    (b) => TraTransactionAlgoCollection = TraTransactionAlgoCollection.ToDispatcherObservableCollection())
            }
        };
        IsBuy = true;
        // Buy side is the default; the order filter list is filled from the OrderFilter enum
        // values.
        OrderFilters = this.Enums<OrderFilter>();
        // 延迟刷新持仓
        DelayNotificationFilterPostion = new DelayNotification<string>
        (
            (value) => RefreshPosition()
        );
        // 添加产品组对象
        ProductGroupTrade = new ProductGroupTrade(AccountType[0], this);
    }

    #region 订阅
    /// <summary>
    /// 订阅数据
    /// </summary>
    private void InitSubEvent()
    {
        // SubEvent handlers receive a whole List; the SubSingleEvent ones below receive one item
        // plus a nullable DataOp.
        DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
        DataCoach.Instance.SubEvent<CsrProduct>(OnCsrProduct);
        DataCoach.Instance.SubEvent<com.galretra.api.TRXBalance>(OnTRXBalance);
        DataCoach.Instance.SubEvent<OrderInfo>(OnTRXOrderReportList);
        DataCoach.Instance.SubEvent<com.galretra.api.TRXTradeReportList>(OnTRXTradeReportList);
        // 股票行情
        DataCoach.Instance.SubEvent<EX_Stock>(OnExStock);
        DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXTradeUnitConnStatusNotice>(OnTRXTradeUnitConnStatusNotice);
        DataCoach.Instance.SubSingleEvent<OrderInfo>(OnTRXOrderReport);
        DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXPosition>(OnTRXPosition);
        DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXTradeReport>(OnTRXTradeReport);
    }

    private void OnCanSellQty()
    {
        // With no stock, fund or balance, the sellable quantity is zero.
        if (Stock == null || SelectedTraSecFund == null || SelectedTraSecFund.TRXBalance == null)
        {
            CanSellQty = 0;
            return;
        }

        // Repo securities are sold from cash, so the amount comes from the available balance and
        // buying is set to zero.
        if (Stock.SecurityTypeCode == StockType.SH_REPO || Stock.SecurityTypeCode == StockType.SZ_REPO)
        {
            CanBuyQty = 0;
            CanSellQty = BusinessHelper.CalRepoSellQuantity(Stock, SelectedTraSecFund.TRXBalance.AvailableBalance, 0);
        }
        else
        {
            // The position must match symbol, the stock's Destination market and the selected
            // fund's trade unit; no match means zero sellable.
            var position = DataCoach.Instance.GetDataList<com.galretra.api.TRXPosition>().FirstOrDefault(x => x.Symbol == stock.Symbol && x.Market == Stock.Destination && x.TradeUnit == SelectedTraSecFund.TRXBalance.TradeUnit);
            if (position == null)
            {
                CanSellQty = 0;
                return;
            }
            CanSellQty = position.AvailableQty;
        }
    }

    private void OnCsrAccount(List<CsrAccount> obj)
    {
        // The product list is rebuilt first on every account update, before funds are merged.
        CreateProductList();

        // Null entries and accounts whose type is not in AccountType are skipped; the rest are
        // processed in AccountID order.
        foreach (var item in obj.Where(i => i != null && AccountType.Contains(i.AccountType)).OrderBy(i => i.AccountID))
        {
            var tranconnet = DataCoach.Instance.GetDataList<com.galretra.api.TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == item.AccountID);
            if (balanceMap.TryGetValue(item.AccountID, out var fund))
            {
                // A missing connection notice leaves ConnectStatus and Status at their default
                // values.
                fund.ConnectStatus = (tranconnet?.ConnStatus).GetValueOrDefault();
                fund.Status = (tranconnet?.Status).GetValueOrDefault();
                // Without a cached balance, a blank TRXBalanceEx carrying only the trade unit
                // stands in, so TRXBalance is not null after this pass.
                fund.TRXBalance = DataCoach.Instance.GetDataList<com.galretra.api.TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new com.galretra.api.TRXBalanceEx
                {
                    TradeUnit = item.AccountID

                };
            }
            else
            {
                fund = new TraSecFund
                {
                    ConnectStatus = (tranconnet?.ConnStatus).GetValueOrDefault(),
                    Status = (tranconnet?.Status).GetValueOrDefault(),
                    TRXBalance = DataCoach.Instance.GetDataList<com.galretra.api.TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new com.galretra.api.TRXBalanceEx
                    {
                        TradeUnit = item.AccountID
                    }
                };
                // A fund joins TraSecFundCollection only if its key was added to balanceMap, which
                // keeps one fund per account ID.
                if (balanceMap.TryAdd(item.AccountID, fund))
                {
                    TraSecFundCollection.Add(fund);
                }
            }
        }

        // The first fund becomes the selection only when none is selected; an existing choice is
        // kept.
        if (SelectedTraSecFund == null)
        {
            SelectedTraSecFund = TraSecFundCollection.FirstOrDefault();
        }
        OnCanBuyQty();
    }

    private void OnCsrProduct(List<CsrProduct> obj)
    {
        CreateProductList();
    }

    private void OnTRXBalance(List<com.galretra.api.TRXBalance> obj)
    {
        // The payload is ignored; the whole account merge reruns from the cached account list,
        // which also refreshes every fund's balance.
        OnCsrAccount(DataCoach.Instance.GetDataList<CsrAccount>());
    }

    private void OnTRXPosition(com.galretra.api.TRXPosition obj, DataOp? dataOp)
    {
        // A position is shown only if it passes the symbol filter (an empty filter passes all),
        // belongs to the selected fund's trade unit and has a market in MarketTypeArray.
        if ((FilterPostion.IsEmpty() || obj.Symbol.Contains(FilterPostion))
            && obj.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit
            && MarketTypeArray.Contains(obj.Market))
        {
            // Symbol, market, trade unit, side and hedge flag together identify one row, so long
            // and short legs of the same symbol stay separate.
            var key = new Tuple<string, com.galretra.api.TRXMarket, int, com.galretra.api.TRXSide, com.galretra.api.TRXHedgeFlag>(obj.Symbol, obj.Market, obj.TradeUnit, obj.Side, obj.HedgeFlag);
            // The map lookup and the collection add happen under one lock so a key never gets two
            // rows.
            lock (positionLocker)
            {
                if (PositionMap.ContainsKey(key))
                {
                    PositionMap[key].TRXPosition = obj;
                }
                else
                {
                    var position = new TraSecPosition { TRXPosition = obj };
                    PositionMap.Add(key, position);
                    TraSecPositionCollection.Add(position);
                }
            }
        }

        var fund = TraSecFundCollection.FirstOrDefault(i => i.Account.AccountID == obj.TradeUnit);
        if (fund != null)
        {
            // Fund P&L is summed over every cached position for that trade unit, including ones
            // hidden by the display filter.
            fund.ProfitAndLoss = DataCoach.Instance.GetDataList<com.galretra.api.TRXPosition>().Where(i => i.TradeUnit == obj.TradeUnit).Sum(i => i.ProfitAndLoss);
        }
    }

    private void OnTRXTradeUnitConnStatusNotice(com.galretra.api.TRXTradeUnitConnStatusNotice tRXTradeUnitConnStatusNotice, DataOp? dataop)
    {
        if (!tRXTradeUnitConnStatusNotice.Message.IsEmpty())
            Toast.Show(tRXTradeUnitConnStatusNotice.Message);
        // Every fund sharing the notice's trade unit gets the new status, and the product list is
        // rebuilt afterwards.
        if (!TraSecFundCollection.IsEmpty())
        {
            foreach (var sFund in TraSecFundCollection.Where(i => i.TRXBalance.TradeUnit == tRXTradeUnitConnStatusNotice.TradeUnit))
            {
                sFund.Status = tRXTradeUnitConnStatusNotice.Status;
                sFund.ConnectStatus = tRXTradeUnitConnStatusNotice.ConnStatus;
            }
        }
        CreateProductList();
    }
    private void SetEntrustAmount()
    {
        // The amount is recalculated only when it is not locked or when the quantity is the
        // driving input.
        if (!IsLockEntrustAmount || IsQuantity)
        {
            if (Stock?.SecurityTypeCode != StockType.SH_REPO && Stock?.SecurityTypeCode != StockType.SZ_REPO)
            {
                switch (PriceType)
                {
                    case com.galretra.api.TRXPriceType.LIMIT:
                    case com.galretra.api.TRXPriceType.FAR_BEST:
                        // Example: 200 shares at 10.5 give 2100.
                        Set(() => EntrustAmount, ref entrustAmount, EntrustVolume * EntrustPrice);
                        return;
                    case com.galretra.api.TRXPriceType.NEAR_BEST:
                    case com.galretra.api.TRXPriceType.BEST5_OR_CANCEL:
                    case com.galretra.api.TRXPriceType.BEST_OR_CANCEL:
                        // Market-style orders have no price of their own, so buys use HighestPrice
                        // and sells use LowestPrice.
                        Set(() => EntrustAmount, ref entrustAmount, IsBuy ? EntrustVolume * HighestPrice : EntrustVolume * LowestPrice);
                        return;
                    default:
                        break;
                }
            }
            // Repo securities and other price types use volume × 100; for example, a volume of 5
            // gives 500.
            Set(() => EntrustAmount, ref entrustAmount, EntrustVolume * 100);
        }
    }
    #endregion
}
}
