/*
 * Drives the option buy/sell order ticket. Choosing a contract through Option resets price and
 * quantity, loads the SH or SZ price-type list and preselects its first entry, LIMIT. OnOrder runs
 * CheckOrderInfo, then a price sanity check against the last price, then a confirmation view, and
 * only then sends the order; afterwards it resets the form and raises OnOrderAfter. The warning
 * multipliers start at 0.2 and 8 and are reloaded in the background from OptionOrderConfig at
 * construction and after the settings dialog is confirmed. The Filter methods let report, trade
 * and position lists keep only rows for the selected product's account.
 */
using com.dalbevan.galretra.mdapi;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 期权交易
    /// </summary>
    public class OptionOrderViewModel : OptionTradeBase
    {
        #region 事件

        /// <summary>
        /// 产品修改事件
        /// </summary>
        public Action<ProductListItem> ActionProductChanged;

        /// <summary>
        /// 委托后执行
        /// </summary>
        public Action OnOrderAfter;

        #endregion 事件

        #region Private 字段

        /// <summary>
        /// 委托价格
        /// </summary>
        private double entrustPrice;

        /// <summary>
        /// 委托数量
        /// </summary>
        private int entrustQty;

        /// <summary>
        /// 显示期权
        /// </summary>
        private EX_Option eX_Option;

        /// <summary>
        /// 是否买入
        /// </summary>
        private bool isBuy = true;

        /// <summary>
        /// 机构覆盖证券
        /// </summary>
        private bool isCovered;

        /// <summary>
        /// 市价列表
        /// </summary>
        private MarketPriceList marketPriceList;

        /// <summary>
        /// 开平仓
        /// </summary>
        private com.galretra.api.TRXOpenClose openClose = com.galretra.api.TRXOpenClose.OPEN;

        /// <summary>
        /// 支持模糊匹配的期权代码
        /// </summary>
        private string optionTxt;

        /// <summary>
        /// 选择的市场
        /// </summary>
        private MarketPriceList.MarketPrice selectedMarketPrice;

        /// <summary>
        /// 价格下限警告
        /// </summary>
        private double downPriceWarming = 0.2;

        /// <summary>
        /// 价格上限警告
        /// </summary>
        private double upPriceWarming = 8;

        #endregion Private 字段

        #region Public 构造函数

        public OptionOrderViewModel()
        {
            StockCallBack = new CallBackCommand(DoStockCallBack);

            OrderCommand = new DelegateCommand<object>(OnOrder);

            SettingCommand = new DelegateCommand<object>(OnSetting);

            // The load runs on a pool task, so the default multipliers apply until it finishes.
            SetUpDownWarm();
        }

        #endregion Public 构造函数

        #region Public 属性

        /// <summary>
        /// 委托价格
        /// </summary>
        public double EntrustPrice { get { return entrustPrice; } set { Set(() => EntrustPrice, ref entrustPrice, value); } }

        /// <summary>
        /// 委托数量
        /// </summary>
        public int EntrustQty { get { return entrustQty; } set { Set(() => EntrustQty, ref entrustQty, value); } }

        /// <summary>
        /// 是否买入
        /// </summary>
        public bool IsBuy { get { return isBuy; } set { Set(() => IsBuy, ref isBuy, value); } }

        /// <summary>
        /// 是否机构覆盖证券
        /// </summary>
        public bool IsCovered { get { return isCovered; } set { Set(() => IsCovered, ref isCovered, value); } }

        /// <summary>
        /// 市价列表
        /// </summary>
        public MarketPriceList MarketPriceList
        {
            get
            {
                // Lazily falls back to the SH list, so a dropdown bound before any contract is
                // chosen still has entries.
                if (marketPriceList == null)
                {
                    marketPriceList = MarketPriceList.GetSHOptionMarketPriceList();
                }
                return marketPriceList;
            }

            set
            {
                Set(() => MarketPriceList, ref marketPriceList, value);
            }
        }

        /// <summary>
        /// 开平仓
        /// </summary>
        public com.galretra.api.TRXOpenClose OpenClose { get { return openClose; } set { Set(() => OpenClose, ref openClose, value); } }

        /// <summary>
        /// 委托的期权
        /// </summary>
        public EX_Option Option
        {
            get { return eX_Option; }
            set
            {
                Set(() => Option, ref eX_Option, value);
                // OnOptionChanged runs after every assignment, including null and the reset in
                // OnOrder, so price, quantity and the selected price type always follow the
                // contract.
                OnOptionChanged();
            }
        }

        /// <summary>
        /// 支持模糊匹配的期权代码
        /// </summary>
        public string OptionTxt { get { return optionTxt; } set { Set(() => OptionTxt, ref optionTxt, value); } }

        /// <summary>
        /// 交易委托命令
        /// </summary>
        public System.Windows.Input.ICommand OrderCommand { get; private set; }

        /// <summary>
        /// 查询选中市场
        /// </summary>
        public MarketPriceList.MarketPrice SelectedMarketPrice
        {
            get { return selectedMarketPrice; }
            set
            {
                Set(() => SelectedMarketPrice, ref selectedMarketPrice, value);
            }
        }

        /// <summary>
        /// 查询模糊匹配的期权
        /// </summary>
        public CallBackCommand StockCallBack { get; set; }

        public System.Windows.Input.ICommand SettingCommand { get; private set; }

        #endregion Public 属性

        #region Public 方法

        /// <summary>
        /// Called from the base Product setter, and forwards the new product to
        /// ActionProductChanged.
        /// </summary>
        public override void OnProductChanged()
        {
            ActionProductChanged?.Invoke(Product);
        }

        /// <summary>
        /// 委托信息过滤条件
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        internal bool FilterOrderInfo(OrderInfo x)
        {
            // A report passes only if it and its TRXOrderReport exist, a product with an account
            // is selected, and the report's TradeUnit equals that account ID.
            if (x == null || x.TRXOrderReport == null || Product == null || Product.Account == null || x.TRXOrderReport.TradeUnit != Product.Account.AccountID)
                return false;

            return true;
        }

        /// <summary>
        /// 成交信息过滤条件
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        internal bool FilterTradeReport(com.galretra.api.TRXTradeReport x)
        {
            // Null report, no product or a product without an account all reject the row.
            if (x == null || Product == null || Product.Account == null)
                return false;

            if (x.TradeUnit == Product.Account.AccountID) return true;

            return false;
        }

        /// <summary>
        /// 持仓信息修改过滤条件
        /// </summary>
        /// <param name="tRXPosition"></param>
        /// <returns></returns>
        internal bool FilterTRXPosition(com.galretra.api.TRXPosition tRXPosition)
        {
            // Rejects positions until a product is selected, then keeps only those whose TradeUnit
            // matches the selected account.
            if (Product == null)
                return false;

            if (tRXPosition == null || Product.Account == null)
                return false;

            if (Product.Account.AccountID != tRXPosition.TradeUnit)
                return false;

            return true;
        }

        /// <summary>
        /// 设置产品
        /// </summary>
        /// <param name="tradeUnit"></param>
        internal void SetProductByAccount(int tradeUnit)
        {
            // Going through the Product setter also fires OnProductChanged and thus
            // ActionProductChanged.
            Product = TradeProxy.Instance.GetProductListItemByAccountID(tradeUnit);
        }

        #endregion Public 方法

        #region Private 方法

        private void OnSetting(object o)
        {
            // The settings dialog is modal and owned by the main window; the thresholds are
            // reloaded only when it returns true.
            var w = new OptionSettingView()
            {
                Width = 600,
                Height = 200,
                Owner = Application.Current.MainWindow,
            };
            if (w.ShowDialog() == true)
            {
                SetUpDownWarm();
            }
        }
        private void SetUpDownWarm()
        {
            // The task is not awaited: the two fields are overwritten whenever the reads finish,
            // and CheckEntrusePrice reads whatever values are current.
            Task.Run(() =>
            {
                upPriceWarming = OptionOrderConfig.GetUpWarm();
                downPriceWarming = OptionOrderConfig.GetDownWarm();
            });
        }

        /// <summary>
        /// 检查委托价格
        /// </summary>
        /// <returns></returns>
        private bool CheckEntrusePrice()
        {
            var result = true;
            // Option is non-null here because OnOrder runs CheckOrderInfo first. With no market
            // data for the symbol, no warning is raised and the order may proceed.
            MarketData md = DataCoach.Instance.GetMarketData(Option.MdSymbol);

            if (md != null)
            {
                // && binds tighter than ||: a buy warns when price ≥ last × up, a sell when price
                // ≤ last × down. With last 0.5, up 8 and down 0.2, a buy at 4.0 or above warns,
                // and so does a sell at 0.1 or below.
                if (isBuy && EntrustPrice >= md.LastPrice * upPriceWarming ||
                    (!isBuy && EntrustPrice <= md.LastPrice * downPriceWarming))
                {
                    var msg = "委托价格超出限定价格, 是否继续下单？";
                    // Yes is the default button; any other answer cancels the order.
                    if (MessageBoxEx.Show(msg, "提示", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) != MessageBoxResult.Yes)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 检查委托信息可行性
        /// </summary>
        /// <returns></returns>
        private bool CheckOrderInfo()
        {
            // Only the first failing check is reported. A price is required only for LIMIT, so the
            // other price types may go out with price 0. SelectedMarketPrice is non-null once a
            // contract is set, because OnOptionChanged selects the first entry.
            var message = string.Empty;
            if (Product == null)
                message = string.Format("请选择产品");

            else if (Option == null)
                message = "请选择期权合约";

            else if (SelectedMarketPrice.PriceType == com.galretra.api.TRXPriceType.LIMIT && EntrustPrice == 0)
                message = "请输入委托价格";

            else if (EntrustQty == 0)
                message = "请输入委托数量";

            // An empty message means every check passed.
            if (!string.IsNullOrEmpty(message))
            {
                Toast.Show(message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 请求合约代码或名字匹配
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // Only contracts with IsTrading set are offered, matched case-insensitively on
            // MdSymbol or ContractID and ordered by ContractID, then SecurityID, then
            // ContractSymbol. pageNum is zero-based, so page 1 of size 10 returns matches 11 to
            // 20.
            return DataCoach.Instance.GetDataList<EX_Option>().Where(i => i.IsTrading && (i.MdSymbol.ToUpper().Contains(filter.ToUpper()) || i.ContractID.ToUpper().Contains(filter.ToUpper())))
                .OrderBy(i => i.ContractID).ThenBy(x => x.SecurityID).ThenBy(x => x.ContractID).ThenBy(x => x.ContractSymbol)
                .Skip(pageNum * pageSize).Take(pageSize).ToList().ToList();
        }

        /// <summary>
        /// 期权变化的响应处理
        /// </summary>
        private void OnOptionChanged()
        {
            // Clears price and quantity on every change, so values typed for one contract never
            // carry over to another.
            EntrustPrice = 0;
            EntrustQty = 0;

            if (Option == null)
            {
                // A null contract clears the selection but keeps the current price list.
                SelectedMarketPrice = null;

                return;
            }

            // SH_A gets the SH list; every other destination gets the SZ list.
            if (Option.Destination == com.galretra.api.TRXMarket.SH_A)
            {
                MarketPriceList = MarketPriceList.GetSHOptionMarketPriceList();
            }
            else
            {
                MarketPriceList = MarketPriceList.GetSZOptionMarketPriceList();
            }

            // Both lists start with LIMIT, so every newly chosen contract defaults to a limit
            // order.
            SelectedMarketPrice = MarketPriceList.First();
        }

        /// <summary>
        /// 期权交易
        /// </summary>
        private void OnOrder(object o)
        {
            try
            {
                // The checks run in order: validation, then the price warning, then confirmation.
                // Any of them can stop the order, and validation shows its own toast.
                if (!CheckOrderInfo()) return;
                if (!CheckEntrusePrice()) return;

                // The command parameter must be the control to show in the confirmation view.
                if (!OnOrderConfirmView(o)) return;

                // Market is Destination converted to its string name and parsed back as TRXMarket.
                // GetValueOrDefault turns a failed parse into the enum's default value. Side is
                // BUY when IsBuy is set and SELL otherwise.
                HttpChannel.NormalOptionOrder(new com.galretra.api.TRXSingleOrderEx()
                {
                    TradeUnit = Product.Account.AccountID,
                    Symbol = Option.SecurityID,
                    Market = Option.Destination.ToString().ToEnum<com.galretra.api.TRXMarket>().GetValueOrDefault(),
                    Side = IsBuy ? com.galretra.api.TRXSide.BUY : com.galretra.api.TRXSide.SELL,
                    OpenClose = OpenClose,
                    PriceType = SelectedMarketPrice.PriceType,
                    Price = EntrustPrice,
                    Quantity = EntrustQty,
                    IsCovered = IsCovered,
                });
                {
                    // The reset runs only after the send call returns without throwing.
                    EntrustPrice = 0;
                    EntrustQty = 0;
                    // Clearing Option triggers OnOptionChanged, which nulls SelectedMarketPrice.
                    // The LIMIT entry is therefore reselected afterwards from the list that is
                    // still loaded; doing it in the other order would lose the selection.
                    Option = null;
                    OptionTxt = string.Empty;
                    IsBuy = true;
                    OpenClose = com.galretra.api.TRXOpenClose.OPEN;
                    SelectedMarketPrice = MarketPriceList.FirstOrDefault(x => x.PriceType == com.galretra.api.TRXPriceType.LIMIT);
                }
                // Raised only after a successful send, never on validation failure, cancel or
                // exception.
                OnOrderAfter?.Invoke();
            }
            catch (Exception ex)
            {
                // Any exception from the checks, the dialogs or the send is logged and shown as a
                // toast, and the form keeps its values.
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        private bool OnOrderConfirmView(object o)
        {
            // If the parameter is not a Control, no confirmation can be shown and the order is
            // silently not sent.
            var cl = o as System.Windows.Controls.Control;
            if (cl == null)
                return false;
            // The control is bound to this view model so the confirmation view displays the
            // pending order's values.
            cl.DataContext = this;

            var w = new OrderConfirmView()
            {
                Width = 250,
                Height = 380,
                ContentView = o,
            };
            w.ShowDialog();
            // Result is read after the modal dialog closes; only a true result lets OnOrder send.
            return w.Result;
        }

        #endregion Private 方法
    }
}
