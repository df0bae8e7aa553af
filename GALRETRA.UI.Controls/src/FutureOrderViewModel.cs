/*
 * Backs a single futures order ticket. The view binds product, contract, side, open/close, hedge
 * flag, price and quantity. OnOrder validates these fields, asks the user to confirm in a modal
 * dialog, then sends a limit order through HttpChannel.NormalFutureOrder and resets the ticket.
 * IsOrderConfirm is true for that whole sequence and blocks price changes until the reset. The
 * filter methods let other lists show only orders, trades and positions of the selected product's
 * account. DoStockCallBack pages through trading contracts for symbol search.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using GALRETRA.UI.Net;

namespace GALRETRA.UI.Controls
{
    public class FutureOrderViewModel : BaseViewModel
    {
        #region Fileds

        private double entrustPrice;
        private int entrustQty;
        private EX_Future ex_future;
        private List<TRXHedgeFlag> hedgeFlags;
        /// <summary>
        /// A new ticket starts as buy and, through openClose, as OPEN.
        /// </summary>
        private bool isBuy = true;
        private bool isCovered;
        private Action<EX_Future> onFutureChanged;
        private TRXOpenClose openClose = TRXOpenClose.OPEN;
        /// <summary>
        /// Public field rather than property. The Product setter invokes it only when the product
        /// reference actually changes.
        /// </summary>
        public Action<ProductListItem> OnProductChanged;
        private List<TRXPriceType> priceTypeSource;
        private ProductListItem product;
        private TRXHedgeFlag selectedHedgeFlag;
        private TRXPriceType selectedPriceType;
        private string symbol;

        #endregion Fileds

        #region Properties

        public FutureOrderViewModel()
        {
            FutureSettingCommand = new DelegateCommand<object>(OnFutureSetting);
            StockCallBack = new CallBackCommand(DoStockCallBack);
            OrderCommand = new DelegateCommand<object>(OnOrder);

            // This local shadows the field. Assigning through the property raises the change
            // notification.
            var hedgeFlags = new List<TRXHedgeFlag>() { TRXHedgeFlag.Speculation, TRXHedgeFlag.Arbitrage, TRXHedgeFlag.Hedge };
            HedgeFlags = hedgeFlags;
            SelectedHedgeFlag = TRXHedgeFlag.Speculation;

            // LIMIT is the only choice offered. OnOrder sends LIMIT whatever SelectedPriceType
            // holds.
            var priceTypes = new List<TRXPriceType>() { TRXPriceType.LIMIT };
            PriceTypeSource = priceTypes;
            SelectedPriceType = priceTypes.First();
        }

        public event Action<EX_Future> FutureChangedEvent;

        public ICommand FutureSettingCommand { get; private set; }

        public double EntrustPrice
        {
            get { return entrustPrice; }
            set
            {
                // While an order is being validated, confirmed or sent, writes are dropped,
                // including writes from the confirmation view's bindings. OnOrder clears the flag
                // in its finally block before zeroing the price.
                if (IsOrderConfirm)
                {
                    return;
                }
                Set(() => EntrustPrice, ref entrustPrice, value);
            }
        }

        public int EntrustQty
        {
            get { return entrustQty; }
            set { Set(() => EntrustQty, ref entrustQty, value); }
        }

        public EX_Future Future
        {
            get { return ex_future; }
            set
            {
                // Compares references, so setting the same contract again fires neither
                // notification. On a change, the callback property runs first and the event
                // second, both after the field is stored.
                if (ex_future != value)
                {
                    Set(() => Future, ref ex_future, value);
                    OnFutureChanged?.Invoke(Future);
                    FutureChangedEvent?.Invoke(Future);
                }
            }
        }

        public List<TRXHedgeFlag> HedgeFlags
        {
            get { return hedgeFlags; }
            set { Set(() => HedgeFlags, ref hedgeFlags, value); }
        }

        public bool IsBuy
        {
            get { return isBuy; }
            set { Set(() => IsBuy, ref isBuy, value); }
        }

        public bool IsCovered
        {
            get { return isCovered; }
            set { Set(() => IsCovered, ref isCovered, value); }
        }

        /// <summary>
        /// 合约修改后的回调
        /// </summary>
        public Action<EX_Future> OnFutureChanged
        {
            get { return onFutureChanged; }
            set { Set(() => OnFutureChanged, ref onFutureChanged, value); }
        }

        public TRXOpenClose OpenClose
        {
            get { return openClose; }
            set { Set(() => OpenClose, ref openClose, value); }
        }

        public ICommand OrderCommand { get; private set; }

        public List<TRXPriceType> PriceTypeSource
        {
            get { return priceTypeSource; }
            set { Set(() => PriceTypeSource, ref priceTypeSource, value); }
        }

        /// <summary>
        /// Gets or sets the product.
        /// </summary>
        public ProductListItem Product
        {
            get { return product; }
            set
            {
                if (product != value)
                {
                    Set(() => Product, ref product, value);
                    OnProductChanged?.Invoke(Product);
                }
            }
        }

        public TRXHedgeFlag SelectedHedgeFlag
        {
            get { return selectedHedgeFlag; }
            set { Set(() => SelectedHedgeFlag, ref selectedHedgeFlag, value); }
        }

        public TRXPriceType SelectedPriceType
        {
            get { return selectedPriceType; }
            set { Set(() => SelectedPriceType, ref selectedPriceType, value); }
        }

        public CallBackCommand StockCallBack { get; set; }

        public string Symbol
        {
            get { return symbol; }
            set { Set(() => Symbol, ref symbol, value); }
        }

        #endregion Properties

        public bool IsOrderConfirm { get; set; }

        #region Functions

        /// <summary>
        /// 在显示订单之前，首先需要通订单进行验证，将属于该交易账号的报单才能显示
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <returns></returns>
        public bool FilterOrderInfo(OrderInfo orderInfo)
        {
            // Orders with UNKNOWN open/close never pass. With a product account set, only that
            // account's non-basket orders pass. With no product, every other order passes, basket
            // orders included.
            if (orderInfo == null || orderInfo.TRXOrderReport == null || orderInfo.TRXOrderReport.OpenClose == TRXOpenClose.UNKNOWN)
            {
                return false;
            }

            if (Product != null && Product.Account != null)
            {
                if (orderInfo.TRXOrderReport.TradeUnit == Product.Account.AccountID && orderInfo.BasketID == 0)
                {
                    return true;
                }
                return false;
            }

            return true;
        }

        public bool FilterTradeReprot(TRXTradeReport tradeReport)
        {
            // Basket trades are rejected even when no product is selected, unlike in
            // FilterOrderInfo.
            if (tradeReport == null || tradeReport.BasketID != 0 || tradeReport.OpenClose == TRXOpenClose.UNKNOWN)
            {
                return false;
            }
            if (Product != null && Product.Account != null)
            {
                // Trades whose symbol and market don't resolve to a known future are dropped, but
                // this check applies only when a product account is set.
                if (DataCoach.Instance.GetFuture(tradeReport.Symbol, tradeReport.Market) == null)//过滤非期货
                {
                    return false;
                }
                if (tradeReport.TradeUnit == Product.Account.AccountID)
                {
                    return true;
                }
                return false;
            }

            return true;
        }

        public bool FilterTRXPosition(TRXPosition tRXPosition)
        {
            if (tRXPosition == null)
            {
                return false;
            }

            // Positions with UNKNOWN side never pass. After that, the rules match
            // FilterTradeReprot: with an account set, only known futures held by that account
            // pass.
            if (tRXPosition.Side == TRXSide.UNKNOWN)
            {
                return false;
            }
            if (Product != null && Product.Account != null)
            {
                if (DataCoach.Instance.GetFuture(tRXPosition.Symbol, tRXPosition.Market) == null)
                {
                    return false;
                }
                if (tRXPosition.TradeUnit == Product.Account.AccountID)
                {
                    return true;
                }
                return false;
            }

            return true;
        }

        public void SetProductByAccount(long accountId)
        {
            // Goes through the Product setter, so OnProductChanged fires only if the lookup
            // returns a different object.
            Product = TradeProxy.Instance.GetProductListItemByAccountID(accountId);
        }

        #endregion Functions

        #region Methods

        private void OnFutureSetting(object o)
        {
            var view = new FutureSettingView { Width = 520, Height = 300 };
            view.ShowDialog();
        }

        #region 下单

        /// <summary>
        /// 确认订单信息
        /// </summary>
        /// <returns></returns>
        private bool CheckOrderInfo()
        {
            // Checks run in the order product, contract, price, quantity, and only the first
            // failure is toasted. A price or quantity of exactly zero counts as missing.
            string errorMessage = string.Empty;

            if (Product == null)
            {
                errorMessage = $"请选择产品";
            }
            else if (Future == null)
            {
                errorMessage = "请选择合约";
            }
            else if (EntrustPrice == 0)
            {
                errorMessage = "请输入委托价格";
            }
            else if (EntrustQty == 0)
            {
                errorMessage = "请输入委托数量";
            }
            if (!string.IsNullOrEmpty(errorMessage))
            {
                Toast.Show(errorMessage);
                return false;
            }
            return true;
        }

        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // A case-insensitive substring match on MdSymbol among trading contracts, sorted by
            // MdSymbol, with a zero-based pageNum. For example, pageNum 2 with pageSize 20 skips
            // 40 matches and returns the next 20.
            return DataCoach.Instance.GetData<EX_Future>().Where(i => i.IsTrading && (i.MdSymbol.ToUpper()).Contains(filter.ToUpper())).OrderBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList().ToList();
        }

        private void OnOrder(object o)
        {
            // Set before validation so the price stays fixed through the confirmation dialog. The
            // finally block always clears it.
            IsOrderConfirm = true;
            try
            {
                if (!CheckOrderInfo())
                {
                    return;
                }

                if (!OnOrderConfirmView(o))
                {
                    return;
                }

                // The account and contract come from Product and Future as they stand after
                // confirmation. The price type is fixed to LIMIT.
                HttpChannel.NormalFutureOrder(new TRXSingleOrder
                {
                    TradeUnit = Product.Account.AccountID,
                    Symbol = Future.Symbol,
                    HedgeFlag = SelectedHedgeFlag,
                    Market = Future.Market,
                    Side = IsBuy ? TRXSide.BUY : TRXSide.SELL,
                    OpenClose = OpenClose,
                    PriceType = TRXPriceType.LIMIT,
                    Price = EntrustPrice,
                    Quantity = EntrustQty
                });
            }
            catch (Exception e)
            {
                AppLog.TradeLogger.Error(e);
                Toast.Show(e.Message);
            }
            finally
            {
                // This block also runs when validation fails or the dialog is cancelled. If the
                // user setting asks for it, contract, quantity and symbol are cleared, and the
                // price is zeroed in every case.
                if (DataCoach.Instance.GetUserConfig().IsClearOrderParams)
                {
                    Future = null;
                    EntrustQty = 0;
                    Symbol = string.Empty;
                }
                // Must come before resetting the price. While IsOrderConfirm is still true, the
                // EntrustPrice setter ignores writes.
                IsOrderConfirm = false;
                EntrustPrice = 0;
            }
        }

        private bool OnOrderConfirmView(object o)
        {
            // The command parameter must be a Control. It becomes the dialog's content with this
            // view model as its DataContext. Any other parameter returns false, so no order is
            // sent.
            if (!(o is System.Windows.Controls.Control control))
            {
                return false;
            }
            control.DataContext = this;
            var orderConfirmView = new OrderConfirmView { Width = 250, Height = 350, ContentView = o };
            // The confirm button is red for a buy. For a sell it uses the HighlightBgPressed
            // resource when one is found and otherwise keeps its default brush.
            if (IsBuy)
            {
                orderConfirmView.btSure.Background = System.Windows.Media.Brushes.Red;
            }
            else
            {
                var brush = (System.Windows.Media.SolidColorBrush)System.Windows.Application.Current.TryFindResource("HighlightBgPressed");
                if (brush != null)
                    orderConfirmView.btSure.Background = brush;
            }
            orderConfirmView.ShowDialog();
            // OnOrder sends the order only when this returns true.
            return orderConfirmView.Result;
        }

        #endregion 下单

        #endregion Methods
    }
}
