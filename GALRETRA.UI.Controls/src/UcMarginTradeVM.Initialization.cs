/*
 * Builds the margin-trading screen's view model: its commands, its starting properties and its
 * data subscriptions, plus the handlers that fill its lists. InitProperty creates the transfer
 * models and the timer, and seeds positions. InitSubEvent then wires DataCoach pushes to the
 * handlers, so it has to run after InitProperty; otherwise a position event would reach
 * TransferModelIn and TransferModelOut before they exist. The double-click and summary handlers
 * copy a selected debt row into the order fields and switch the side and repay mode to match. The
 * list handlers keep only rows for the selected fund or account, and sort most of them newest
 * first.
 */
using Chloe.SQLite;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;

namespace GALRETRA.UI.Controls
{
    public partial class UcMarginTradeVM : BaseTradeVM
    {
        #region 初始化
        #region 初始化命令
        /// <summary>
        /// Binds each command to its handler. Where a second delegate is given, it is the
        /// CanExecute test that enables or greys out the bound control.
        /// </summary>
        private void InitCommand()
        {
            DoubleCancelCollateralOrderCommand = new RelayCommand<CollateralOrderInfo>(
                DoDoubleCancelCollateralOrderCommand);
            // Cancel-all is enabled only when a group is passed and that group has at least one
            // order under it.
            CancelAllCollateralOrder = new RelayCommand<Selectable<CollateralOrderInfo>>(DoCancelAllCollateralOrder, i => { return i != null && !i.Children.IsEmpty(); });
            CancelCollateralOrderCommand = new RelayCommand<Selectable<CollateralOrderInfo>>(DoCancelCollateralOrderCommand, EnableDoOrder);
            CashRepayCommand = new RelayCommand(DoCashRepayCommand);
            // The two callback commands use CallBackCommand rather than RelayCommand, so their
            // handlers follow that type's callback contract.
            CreditSecurityCallBack = new CallBackCommand(DoCreditSecurityCallBack);
            RefrushCollateralSecurity = new RelayCommand(DoRefrushCollateralSecurity);
            RefrushMarginSecurity = new RelayCommand(DoRefrushMarginSecurity);
            RefrushTraCreditAssets = new RelayCommand(DoRefrushTraCreditAssets);
            RefrushTraFinDebit = new RelayCommand(DoRefrushTraFinDebit);
            RefrushTraMarginDebit = new RelayCommand(DoRefrushTraMarginDebit);
            RefrushTRXBorrowingSecurity = new RelayCommand(DoRefrushTRXBorrowingSecurity);
            StockRepayCommand = new RelayCommand(DoStockRepayCommand);
            TraFinDebitCallBack = new CallBackCommand(DoTraFinDebitCallBack);
            TransferInCommand = new RelayCommand(DoTransferInCommand);
            TransferOutCommand = new RelayCommand(DoTransferOutCommand);

            // The double-click and summary commands are Prism DelegateCommands taking the raw
            // event argument. Their handlers ignore it and read the currently selected row
            // instead.
            DoubleClickTraFinDebitCommand = new DelegateCommand<object>(OnDoubleClickTraFinDebit);
            DoubleClickTraMarginDebitCommand = new DelegateCommand<object>(OnDoubleClickTraMarginDebit);
            SummaryTraMarginDebitCommand = new DelegateCommand<object>(OnSummaryTraMarginDebit);
            SummaryTraFinDebitCommand = new DelegateCommand<object>(OnSummaryTraFinDebit);

            BatchBondRepayCommand = new RelayCommand(DoBatchBondRepayCommand);
            // Batch repay stays disabled until the summary security-debt collection has been
            // created.
            BatchRepayCommand = new RelayCommand(DoBatchRepayCommand, () => { return SummaryTraMarginDebitCollection != null; });
        }

        /// <summary>
        /// 初始化属性
        /// </summary>
        private new void InitProperty()
        {
            // The sides this screen trades and repays, in the order of the side switch in
            // SelectedMarginTradeType.
            MarginTradeTypeArray = new[] { Side.BUY, Side.SELL, Side.MarginBuy, Side.ShortSell, Side.BuyRepay, Side.SellRepay, Side.CashRepay, Side.StockRepay };
            // Normal and special positions are the only credit position types offered for
            // selection.
            CreditPositionTypes = new[] { com.galretra.api.TRXCreditPositionType.NormalPosition, com.galretra.api.TRXCreditPositionType.SpecialPosition };
            CollateralOrderFilters = this.Enums<OrderFilter>();
            // An empty filter keeps every position; otherwise the symbol must contain the text.
            TransferModelIn = new TransferModel<TraSecPosition>((i, f) => f.IsEmpty() || i.TRXPosition.Symbol.Contains(f));
            TransferModelOut = new TransferModel<TraSecPosition>((i, f) => f.IsEmpty() || i.TRXPosition.Symbol.Contains(f));
            // The base constructor has already selected the fund, so its positions are filled in
            // now; later fund changes refill them in OnMarginTradePropertyChanged.
            OnTRXPosition(DataCoach.Instance.GetDataList<com.galretra.api.TRXPosition>());
            // Borrowable securities are queried again every 30 seconds while the screen is shown
            // (ViewIn starts the timer, ViewOut stops it).
            DispatcherTimer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(30) };
            // The tick handler does the re-query, so the timer only sets the cadence.
            DispatcherTimer.Tick += DispatcherTimer_Tick;
            // Property changes on this view model itself are routed to
            // OnMarginTradePropertyChanged, for example fund changes that must refill positions.
            PropertyChanged += OnMarginTradePropertyChanged;
            // The user config may be absent. In that case ShowBSColor keeps its default and no
            // change listener is attached.
            if (userConfig != null)
            {
                ShowBSColor = userConfig.ShowBSColor;
                userConfig.PropertyChanged += OnUserConfigPropertyChanged;
            }
        }

        /// <summary>
        /// List-style subscriptions deliver a whole batch to the handler. SubSingleEvent handlers
        /// get one item at a time together with its DataOp.
        /// </summary>
        private void InitSubEvent()
        {
            DataCoach.Instance.SubEvent<EX_MarginSecurity>(DoEX_MarginSecurity);//当前融资融券支持的证券
            DataCoach.Instance.SubEvent<com.galretra.api.TRXBorrowingSecurity>(OnTRXBorrowingSecurity);//当前融资融券支持的证券
            DataCoach.Instance.SubEvent<com.galretra.api.TRXCollateralOrderReportList>(OnTRXCollateralOrderReportList);
            DataCoach.Instance.SubEvent<EX_CollateralSecurity>(OnTRXCollateralSecurity);
            DataCoach.Instance.SubEvent<com.galretra.api.impl.TRXCreditCashRepayReport>(OnTRXCreditCashRepayReport);
            DataCoach.Instance.SubEvent<com.galretra.api.impl.TRXCreditSecurityRepayReport>(OnTRXCreditSecurityRepayReport);
            DataCoach.Instance.SubEvent<com.galretra.api.TRXUICreditAsset>(OnTRXUICreditAsset);
            DataCoach.Instance.SubEvent<com.galretra.api.TRXUIFinancingLiability>(OnTRXUIFinancingLiability);
            DataCoach.Instance.SubEvent<com.galretra.api.TRXUISecurityLiability>(OnTRXUISecurityLiability);

            DataCoach.Instance.SubSingleEvent<com.galretra.api.impl.TRXCollateralOrderReport>(OnTRXCollateralOrderReport);
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXPosition>(OnTRXPosition);
        }
        #endregion
        #region 双击及汇总命令
        /// <summary>
        /// A financing-debt row double-click fills a contract-level cash repay. Rows without
        /// liability data are ignored.
        /// </summary>
        private void OnDoubleClickTraFinDebit(object o)
        {
            if (SelectedTraFinDebit == null || SelectedTraFinDebit.TRXUIFinancingLiability == null)
                return;
            // If the current side is already margin buy, it is kept; any other side switches to
            // cash repay, so the row is always shown on a financing side.
            if (SelectedMarginTradeType != Side.MarginBuy && SelectedMarginTradeType != Side.CashRepay)
                SelectedMarginTradeType = Side.CashRepay;
            SelectedRepayType = RepayType.Contract;
            // The selected row is copied into the order field only once the debt collection
            // exists.
            if (TraFinDebitCollection != null)
                OrderTraFinDebit = SelectedTraFinDebit;
        }
        /// <summary>
        /// The security-debt counterpart: it switches to stock repay unless the side is already
        /// short sell. It also prefills the volume from the contract's quantity.
        /// </summary>
        private void OnDoubleClickTraMarginDebit(object o)
        {
            if (SelectedTraMarginDebit == null || SelectedTraMarginDebit.Content.TRXUISecurityLiability == null)
                return;
            if (SelectedMarginTradeType != Side.ShortSell && SelectedMarginTradeType != Side.StockRepay)
                SelectedMarginTradeType = Side.StockRepay;
            SelectedRepayType = RepayType.Contract;
            if (TraMarginDebitCollection != null)
                OrderTraMarginDebit = SelectedTraMarginDebit;
            // The entrust volume is set from ContractDayQty of the chosen contract.
            EntrustVolume = SelectedTraMarginDebit.Content.TRXUISecurityLiability.ContractDayQty;
        }
        /// <summary>
        /// A summary row selects repay by sort rather than by contract. The whole total debit
        /// becomes the cash repay amount.
        /// </summary>
        private void OnSummaryTraFinDebit(object o)
        {
            if (SelectedSummaryTraFinDebit == null)
                return;
            if (SelectedMarginTradeType != Side.MarginBuy && SelectedMarginTradeType != Side.CashRepay)
                SelectedMarginTradeType = Side.CashRepay;
            SelectedRepayType = RepayType.Sort;
            // After the switch above, the side is either MarginBuy or CashRepay. Only MarginBuy
            // also takes the row's stock into the order.
            if (SelectedMarginTradeType == Side.MarginBuy)
                Stock = SelectedSummaryTraFinDebit.Stock;
            CashRepayAmount = SelectedSummaryTraFinDebit.TRXUIFinancingLiability.TotalDebit;
            CreditPositionType = SelectedSummaryTraFinDebit.TRXUIFinancingLiability.PositionType;
        }
        /// <summary>
        /// Fills a stock repay from a summarised security-debt row. The repay count is capped by
        /// what the matching position can actually deliver.
        /// </summary>
        private void OnSummaryTraMarginDebit(object o)
        {
            if (SelectedSummaryTraMarginDebit == null)
                return;
            if (SelectedMarginTradeType != Side.ShortSell && SelectedMarginTradeType != Side.StockRepay)
                SelectedMarginTradeType = Side.StockRepay;
            SelectedRepayType = RepayType.Sort;
            Int64 entrustVolume = SelectedSummaryTraMarginDebit.SummaryReturnable;

            // The position is matched on MdSymbol. If the summary row has no stock, or nothing
            // matches, the result is null.
            Int64? canEntrustVolume = TraSecPositionCollection.FirstOrDefault(i => SelectedSummaryTraMarginDebit.Stock != null && i.Stock.MdSymbol == SelectedSummaryTraMarginDebit.Stock.MdSymbol)?.TRXPosition.AvailableQty;

            // A null available quantity becomes 0. For example, returnable 1000 with 600 available
            // gives a count of 600, and returnable 1000 with no matching position gives 0.
            StockRepayCount = Math.Min(entrustVolume, canEntrustVolume.GetValueOrDefault());
            CreditPositionType = SelectedSummaryTraMarginDebit.TRXUISecurityLiability.PositionType;
            // Without a resolved stock, symbol and market are taken from the liability. The stock
            // is then looked up by the symbol, a dot, and the market's name.
            if (SelectedSummaryTraMarginDebit.Stock != null)
                Stock = SelectedSummaryTraMarginDebit.Stock;
            else
            {
                Symbol = SelectedSummaryTraMarginDebit.TRXUISecurityLiability.Symbol;
                Market = SelectedSummaryTraMarginDebit.TRXUISecurityLiability.Market;
                Stock = DataCoach.Instance.GetStock(SelectedSummaryTraMarginDebit.TRXUISecurityLiability.Symbol + "." + SelectedSummaryTraMarginDebit.TRXUISecurityLiability.Market.GetMarketName());
            }
            // EntrustVolume receives the full returnable amount, while StockRepayCount above holds
            // the capped value.
            EntrustVolume = SelectedSummaryTraMarginDebit.SummaryReturnable;
        }
        #endregion
        #endregion
        #region 事件处理
        /// <summary>
        /// Merges a batch of borrowable securities into the existing list, then prunes it. The lock
        /// serialises concurrent batches on this instance.
        /// </summary>
        private void OnTRXBorrowingSecurity(List<com.galretra.api.TRXBorrowingSecurity> obj)
        {
            lock (this)
            {
                // Nothing happens until the list has been created.
                if (TRXBorrowingSecurityList != null)
                {
                    foreach (var item in obj)
                    {
                        // Entries are matched on symbol, market, position type and trade unit. A
                        // match is replaced in place, and anything new is appended.
                        var findSource = TRXBorrowingSecurityList.FirstOrDefault(i => i.TRXBorrowingSecurity.Symbol == item.Symbol && i.TRXBorrowingSecurity.Market == item.Market && i.TRXBorrowingSecurity.PositionType == item.PositionType && i.TRXBorrowingSecurity.TradeUnit == item.TradeUnit);
                        if (findSource != null)
                            findSource.TRXBorrowingSecurity = item;
                        else
                            TRXBorrowingSecurityList.Add(new BorrowingSecurity()
                            {
                                TRXBorrowingSecurity = item,
                            });
                    }
                    // An entry is kept only when all four hold: its key is in this batch, it
                    // passes the symbol filter, its trade unit is the current account or zero, and
                    // its status is Normal. Entries failing any one of these are dropped.
                    var noExit = TRXBorrowingSecurityList.Where(i =>
                                                          {
                                                              // Keys are built by joining trade unit, symbol,
                                                              // market and position type into one string, and
                                                              // compared against the batch's keys.
                                                              return !(obj.Select(j => $"{j.TradeUnit}{j.Symbol}{j.Market}{j.PositionType}").Contains($"{i.TRXBorrowingSecurity.TradeUnit}{i.TRXBorrowingSecurity.Symbol}{i.TRXBorrowingSecurity.Market}{i.TRXBorrowingSecurity.PositionType}")
                                                                  && (FilterBorrowingSecurity.IsEmpty() || i.TRXBorrowingSecurity.Symbol.Contains(FilterBorrowingSecurity))
                                                                  && (i.TRXBorrowingSecurity.TradeUnit == AccountID || i.TRXBorrowingSecurity.TradeUnit == default(int))
                                                                  && (i.TRXBorrowingSecurity.SecurityStatus == com.galretra.api.TRXSecurityStatus.Normal));
                                                          }).ToList();
                    // After pruning, the loadable quantities are recomputed from what remains.
                    TRXBorrowingSecurityList.RemoveRange(noExit);
                    SetAvailableToLoadQty();
                }
            }
        }
        /// <summary>
        /// Both parameters are optional, so this can be called with no arguments just to rebuild
        /// the visible list. A report outside MarketTypeArray is not merged.
        /// </summary>
        private void OnTRXCollateralOrderReport(com.galretra.api.impl.TRXCollateralOrderReport obj = null, DataOp? arg2 = null)
        {
            if (obj != null)
                if (MarketTypeArray.Contains(obj.Market))
                    CollateralOrderInfo.UpdateOrder(CollateralOrderInfos, obj);
            // The visible orders are those whose normal or credit trade unit equals the selected
            // fund's trade unit and that pass the current order filter. They are shown newest
            // first.
            TraClientCollateralOrderComCollection.Children = CollateralOrderInfos.Where(i => (i.TRXOrderReport.NormalTradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit || i.TRXOrderReport.CreditTradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit) && CheckOrderFilter(i.TRXOrderReport)).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
        }
        /// <summary>
        /// Rebuilds the stored orders from scratch. Each batch's orders are kept if they are
        /// non-null, in a listed market, and belong to any fund in TraSecFundCollection, not only
        /// the selected one.
        /// </summary>
        private void OnTRXCollateralOrderReportList(List<com.galretra.api.TRXCollateralOrderReportList> obj)
        {
            CollateralOrderInfos.Clear();
            obj.ForEach(
                p =>
                {
                    new List<com.galretra.api.impl.TRXCollateralOrderReport>(p.Orders).Where(i => i != null && MarketTypeArray.Contains(i.Market) && TraSecFundCollection.Contains(j => j.TRXBalance.TradeUnit == i.CreditTradeUnit || j.TRXBalance.TradeUnit == i.NormalTradeUnit)).ToList()
                    .ForEach(i => CollateralOrderInfo.UpdateOrder(CollateralOrderInfos, i));
                });
            // The visible list gets the same fund match and status filter as a single report.
            OnTRXCollateralOrderReport();
        }
        /// <summary>
        /// Replaces the collateral list with the securities that match the filter text and are not
        /// in Discard status, latest update first.
        /// </summary>
        private void OnTRXCollateralSecurity(List<EX_CollateralSecurity> obj)
        {
            CollateralSecurityList = obj.Where(i => (FilterCollateralSecurity.IsEmpty() || i.Symbol.Contains(FilterCollateralSecurity)) && i.Status != com.cytatix.jalratra.common.netcomm.proto.SecurityStatus.Discard).Select(i => new CollateralSecurity() { TRXCollateralSecurity = i }).OrderByDescending(i => i.TRXCollateralSecurity.UpdateTime);
        }
        private void OnTRXCreditCashRepayReport(List<com.galretra.api.impl.TRXCreditCashRepayReport> obj)
        {
            // Only repay reports of the selected fund's trade unit are kept, newest order first.
            CreditCashRepayReportList = obj.Where(i => i.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit).ToList().Select(i => new CreditCashRepayReport() { TRXCreditCashRepayReport = i }).OrderByDescending(i => i.TRXCreditCashRepayReport.OrderTime);
        }
        private void OnTRXCreditSecurityRepayReport(List<com.galretra.api.impl.TRXCreditSecurityRepayReport> obj)
        {
            // The same rule applies to security repay reports: selected fund's trade unit only,
            // newest first.
            CreditSecurityRepayReportList = obj.Where(i => i.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit).Select(i => new CreditSecurityRepayReport() { TRXCreditSecurityRepayReport = i }).OrderByDescending(i => i.TRXCreditSecurityRepayReport.OrderTime).ToList();
        }
        /// <summary>
        /// Keeps the two transfer lists in step with one position update. Transfer-in holds
        /// positions of the product's stock account, and transfer-out holds those of the selected
        /// fund's trade unit.
        /// </summary>
        private void OnTRXPosition(com.galretra.api.TRXPosition arg1, DataOp? arg2)
        {
            // The stock account is the first stock-type account whose product is the selected
            // fund's product. It is null if none matches.
            var account = DataCoach.Instance.GetDataList<CsrAccount>().FirstOrDefault(i => i?.AccountType == GALRETRA.UI.Structs.AccountType.Stock && i.ProductID == SelectedTraSecFund?.CsrProduct?.ProductID);
            // Positions are identified by trade unit, symbol and market. A known one is refreshed
            // in place whatever its account.
            var findTransfer = TransferModelIn.Source.FirstOrDefault(i => i.Content.TRXPosition.TradeUnit == arg1.TradeUnit && i.Content.TRXPosition.Symbol == arg1.Symbol && i.Content.TRXPosition.Market == arg1.Market);
            if (findTransfer != null)
                findTransfer.Content.TRXPosition = arg1;
            else if (arg1.TradeUnit == account?.AccountID)
            {
                // A new position is added only when its security, looked up by symbol, a dot and
                // market name, exists as collateral in Normal status.
                if (DataCoach.Instance.GetCollateralSecurity((arg1.Symbol + "." + arg1.Market.GetMarketName()))?.Status == com.cytatix.jalratra.common.netcomm.proto.SecurityStatus.Normal)
                {
                    TransferModelIn.Source.Add(new SelectorItem<TraSecPosition>()
                    {
                        Content = new TraSecPosition() { TRXPosition = arg1 },
                    });
                    // Filt reapplies the current filter so the added item appears in, or stays out
                    // of, the visible list.
                    TransferModelIn.Filt();
                }
            }

            // The transfer-out side repeats the same identify, refresh-or-add steps, but takes new
            // positions from the selected fund's trade unit instead of the stock account.
            var findTransferOut = TransferModelOut.Source.FirstOrDefault(i => i.Content.TRXPosition.TradeUnit == arg1.TradeUnit && i.Content.TRXPosition.Symbol == arg1.Symbol && i.Content.TRXPosition.Market == arg1.Market);
            if (findTransferOut != null)
                findTransferOut.Content.TRXPosition = arg1;
            else if (arg1.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit)
            {
                if (DataCoach.Instance.GetCollateralSecurity((arg1.Symbol + "." + arg1.Market.GetMarketName()))?.Status == com.cytatix.jalratra.common.netcomm.proto.SecurityStatus.Normal)
                {
                    TransferModelOut.Source.Add(new SelectorItem<TraSecPosition>()
                    {
                        Content = new TraSecPosition() { TRXPosition = arg1 },
                    });
                    TransferModelOut.Filt();
                }
            }
        }
        #endregion
    }
}
