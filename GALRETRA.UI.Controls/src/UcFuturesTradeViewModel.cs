/*
 * Coordinates a futures trading screen: an order entry panel plus order, trade report and position
 * lists, each created on first access and filtering its rows through the order panel. The
 * constructor listens for FutureConfig changes, makes sure the durable SQLite table exists, loads
 * the stored settings and hooks the order panel's future-changed event. Picking a future swaps the
 * market data subscription, and each matching quote can overwrite the entrust price according to
 * the settings. Picking a product refreshes the three lists and selects the account's fund, and
 * ClearUp detaches the handlers again.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System;

namespace GALRETRA.UI.Controls
{
    public class UcFuturesTradeViewModel : BaseViewModel
    {
        #region DataMembers

        private FutureOrderViewModel futureOrderViewModel;

        private OrderInfoViewModel orderInfoViewModel;

        private PositionViewModel positionViewModel;

        private TraSecFund selectedFund;

        private TradeReportViewModel tradeReportViewModel;

        /// <summary>
        /// Latest futures settings, set in the constructor and replaced by FutureConfig_OnChanged;
        /// the quote and double-click handlers check it for null before use.
        /// </summary>
        private FutureConfig futureConfig;
        #endregion
        public UcFuturesTradeViewModel()
        {
            // OnChanged is reached through the type rather than an instance, so ClearUp must
            // remove this handler.
            FutureConfig.OnChanged += FutureConfig_OnChanged;
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<FutureConfig>();
            futureConfig = SqliteHelper.Instance(DBFileType.Durable).Query<FutureConfig>();
            // Runs the change handler directly to store the loaded settings in the field.
            FutureConfig_OnChanged(futureConfig);
            // Reading the property here creates the order panel, wiring OnProductChanged, before
            // the future-changed handler is attached.
            this.FutureOrderViewModel.FutureChangedEvent += FutureOrderViewModel_FutureChangedEvent;
        }

        #region Properties

        /// <summary>
        /// 期货下单界面
        /// </summary>
        public FutureOrderViewModel FutureOrderViewModel
        {
            get
            {
                if (this.futureOrderViewModel == null)
                {
                    // OnProductChanged is set only when the panel is created here, so a panel
                    // assigned through the setter does not get it.
                    this.futureOrderViewModel = new FutureOrderViewModel
                    {
                        OnProductChanged = OnProductChanged
                    };
                }
                return this.futureOrderViewModel;
            }
            set { this.Set(() => this.FutureOrderViewModel, ref this.futureOrderViewModel, value); }
        }

        /// <summary>
        /// 期货订单
        /// </summary>
        public OrderInfoViewModel OrderInfoViewModel
        {
            get
            {
                if (this.orderInfoViewModel == null)
                {
                    // The lambda reads the FutureOrderViewModel property on every call, so
                    // filtering follows the current order panel.
                    this.orderInfoViewModel = new OrderInfoViewModel(x => FutureOrderViewModel.FilterOrderInfo(x))
                    {
                        AccountType = AccountType.Future
                    };
                }
                return this.orderInfoViewModel;
            }
            set { this.Set(() => this.OrderInfoViewModel, ref this.orderInfoViewModel, value); }
        }

        /// <summary>
        /// 期货持仓
        /// </summary>
        public PositionViewModel PositionViewModel
        {
            get
            {
                if (this.positionViewModel == null)
                {
                    this.positionViewModel = new PositionViewModel(x => FutureOrderViewModel.FilterTRXPosition(x as TRXPosition), false, true)
                    {
                        OnDoubleClick = x =>
                        {
                            if (x == null)
                            {
                                return;
                            }
                            this.FutureOrderViewModel.SetProductByAccount(x.TradeUnit);
                            // Closing a SELL position needs a buy, and any other side gives a
                            // sell.
                            this.FutureOrderViewModel.IsBuy = x.TRXSide == TRXSide.SELL;
                            this.FutureOrderViewModel.OpenClose = TRXOpenClose.CLOSE;
                            this.FutureOrderViewModel.Future = DataCoach.Instance.GetFuture(x.Symbol, x.Market);
                            // 如果设置了数量为固定数量，
                            if(futureConfig != null && futureConfig.FutureSettingOrderQtyType == FutureSettingOrderQtyType.Fix)
                            {
                                // With a fixed quantity, a negative FixCount gives 0 and any other
                                // value is used as is, e.g. FixCount 5 gives 5 whatever is
                                // available.
                                if (futureConfig.FixCount < 0)
                                {
                                    this.FutureOrderViewModel.EntrustQty = 0;
                                    return;
                                }
                                this.FutureOrderViewModel.EntrustQty = futureConfig.FixCount;
                                return;
                            }
                            // Without a fixed setting, the quantity is the position's available
                            // quantity cast to int.
                            this.FutureOrderViewModel.EntrustQty = (int)x.AvailableQty;
                        }
                    };
                }
                return this.positionViewModel;
            }
            set { this.Set(() => this.PositionViewModel, ref this.positionViewModel, value); }
        }

        /// <summary>
        ///  选择资金账号
        /// </summary>
        public TraSecFund SelectedFund
        {
            get { return this.selectedFund; }
            set
            {
                // Only a real change is stored and pushed to the order panel and the order list.
                if (this.selectedFund != value)
                {
                    this.Set(() => SelectedFund, ref this.selectedFund, value);
                    if (SelectedFund != null)
                    {
                        if (this.FutureOrderViewModel != null)
                        {
                            this.FutureOrderViewModel.SetProductByAccount(SelectedFund.TRXBalance.TradeUnit);
                        }
                        // Uses the field, so the order list is not created just to set its
                        // approval status.
                        if(orderInfoViewModel != null)
                        {
                            orderInfoViewModel.ApprovalStatus = SelectedFund.ApprovalVisibility;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 成交报告
        /// </summary>
        public TradeReportViewModel TradeReportViewModel
        {
            get
            {
                if (this.tradeReportViewModel == null)
                {
                    this.tradeReportViewModel = new TradeReportViewModel(x => FutureOrderViewModel.FilterTradeReprot(x))
                    {
                        AccountType = AccountType.Future
                    };
                }
                return this.tradeReportViewModel;
            }
            set { this.Set(() => this.TradeReportViewModel, ref this.tradeReportViewModel, value); }
        }
        #endregion


        #region Methods
        /// <summary>
        /// Detaches the product callback, the static config handler and the market data callback
        /// before base cleanup, so none of them fires into a cleared view model.
        /// </summary>
        public override void ClearUp()
        {
            this.FutureOrderViewModel.OnProductChanged = null;
            FutureConfig.OnChanged -= FutureConfig_OnChanged;
            DataCoach.Instance.UnSubMarketData(OnMarketData);
            base.ClearUp();
        }

        public override void ViewIn()
        {
        }

        public override void ViewOut()
        {
        }

        /// <summary>
        /// Updates the entrust price from a quote only when auto pricing is on, the order is not
        /// being confirmed, and the quote's symbol and market match the selected future.
        /// </summary>
        private void OnMarketData(com.dalbevan.galretra.mdapi.MarketData md)
        {
            if(md == null || FutureOrderViewModel == null || FutureOrderViewModel.Future == null || futureConfig == null)
            {
                return;
            }
            if(futureConfig.FutureSettingOrderPriceOperationType == FutureSettingOrderPriceOperationType.Auto)
            {
                if (FutureOrderViewModel.IsOrderConfirm)
                {
                    return;
                }
                string symbol = FutureOrderViewModel.Future.Symbol;
                // Market is turned into a string so it can be compared with md.Market.
                string market = FutureOrderViewModel.Future.Market.ToString();
                double tickSize = FutureOrderViewModel.Future.TickSize;
                if (symbol == md.Symbol && market == md.Market)
                {
                    // If the price type is none of Last, Ask or Bid, price stays 0 and is still
                    // written.
                    double price = 0;
                    if(futureConfig.FutureSettingOrderPriceType == FutureSettingOrderPriceType.Last)
                    {
                        price = md.LastPrice;
                    } else if(futureConfig.FutureSettingOrderPriceType == FutureSettingOrderPriceType.Ask)
                    {
                        price = md.AskPrice1;
                    } else if (futureConfig.FutureSettingOrderPriceType == FutureSettingOrderPriceType.Bid)
                    {
                        price = md.BidPrice1;
                    }
                    // Shifts the price by TickCount ticks only when the tick size lies strictly
                    // between 0 and 1; e.g. 100.5 with 2 ticks of 0.2 gives 100.9, rounded to 5
                    // places to drop floating-point noise.
                    if(futureConfig.TickCount != 0 && tickSize < 1 && tickSize > 0)
                    {
                        price = Math.Round(price + futureConfig.TickCount * tickSize, 5);
                    }
                    FutureOrderViewModel.EntrustPrice = price;
                }
            }
        }

        void FutureOrderViewModel_FutureChangedEvent(EX_Future future)
        {
            // Unsubscribing first keeps at most one subscription, and a null future leaves none.
            DataCoach.Instance.UnSubMarketData(OnMarketData);
            if (future != null)
            {
                // The Func reads MdSymbol from the captured future each time it is called.
                DataCoach.Instance.SubMarketData(new Func<string>(()=> { return future.MdSymbol; }), OnMarketData);
            }
        }
        void FutureConfig_OnChanged(FutureConfig futureConfig)
        {
            // The parameter hides the field, hence this.
            this.futureConfig = futureConfig;
        }
        private void OnPriceChanged(double obj)
        {
            this.futureOrderViewModel.EntrustPrice = obj;
        }

        private void OnProductChanged(ProductListItem productListItem)
        {
            // Refreshes the three lists, which filter through the order panel, then selects the
            // fund for the product's account.
            this.OrderInfoViewModel.Refresh();
            this.TradeReportViewModel.Refresh();
            this.PositionViewModel.RefreshPosition();
            SetAccount(productListItem.Account.AccountID);
        }

        /// <summary>
        /// 设置资金账号
        /// </summary>
        /// <param name="accountId"></param>
        private void SetAccount(int accountId)
        {
            // 查找是否是期货账户
            TraSecFund traSecFund = TradeProxy.Instance.GetTraSecFundByAccountID(accountId);
            // If no fund matches the account, SelectedFund keeps its previous value.
            if (traSecFund != null)
            {
                SelectedFund = traSecFund;
                return;
            }
        }
        #endregion
    }
}
