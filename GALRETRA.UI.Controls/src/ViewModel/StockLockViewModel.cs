/*
 * Drives a form that freezes or unfreezes stock as cover for option positions. The user picks a
 * security through a paged search, enters a quantity and places a transfer order for the current
 * product's option and stock accounts. The available quantity arrives asynchronously: setting
 * Stock zeroes UsableQty and queues a query on the thread pool. The reply comes back through the
 * report subscription made in the constructor, which accepts it only for the current symbol and
 * stock account. OrderCommand runs validation, then a modal confirmation, then the order;
 * afterwards the form is reset and OnOrderAfter notifies the host.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;

namespace GALRETRA.UI.Controls.ViewModel
{
    public class StockLockViewModel : OptionTradeBase
    {
        #region Field
        /// <summary>
        /// Set by the hosting view model; invoked only after an order has been sent without an
        /// exception.
        /// </summary>
        public Action OnOrderAfter;
        private int entrustQty;
        private bool isBuy = true;
        private EX_Stock stock;
        private string symbolTxt;
        private long usableQty; //可用数量
        #endregion

        #region Construct
        public StockLockViewModel() : base()
        {
            #region 初始化命令
            this.StockCallBack = new CallBackCommand(DoStockCallBack);
            this.OrderCommand = new DelegateCommand<object>(this.OnOrder);
            #endregion

            // The subscription lasts for the object's lifetime and delivers only new reports, not
            // history. Any later report for the current symbol and account updates UsableQty,
            // whichever query produced it.
            DataCoach.Instance.SubSingleEvent<OptionCoveredTransferAvailableSecurityReport>(OnOptionCoveredSecuritiesReport, isHistory: false);
        }


        void OnOptionCoveredSecuritiesReport(OptionCoveredTransferAvailableSecurityReport r, DataOp? op)
        {
            // Reports for other securities or other stock accounts are dropped; while no security
            // is selected, every report is ignored.
            if (Stock == null || r.Symbol != Stock.Symbol || r.CommonStockAccount != Product.Account.CsAccountDeskCode)
            {
                return;
            }
            UsableQty = r.AvailableQty;
        }

        #endregion

        #region Property

        /// <summary>
        /// 委托数量
        /// </summary>
        public int EntrustQty
        {
            get { return this.entrustQty; }
            set { Set(() => EntrustQty, ref entrustQty, value); }
        }

        /// <summary>
        /// 是否买入盘
        /// </summary>
        public bool IsBuy
        {
            get { return this.isBuy; }
            set { Set(() => IsBuy, ref isBuy, value); }
        }

        /// <summary>
        /// 下单操作命令
        /// </summary>
        public ICommand OrderCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// 当前证券
        /// </summary>
        public EX_Stock Stock
        {
            get { return this.stock; }
            set
            {
                // The reference check stops a reassignment of the same instance from sending
                // another availability query.
                if (!ReferenceEquals(this.stock, value))
                {
                    Set(() => this.Stock, ref stock, value);
                    //查询下单合约可用数量
                    this.GetUsableQty();
                }
            }
        }

        /// <summary>
        /// 选择证券回调
        /// </summary>
        public CallBackCommand StockCallBack { get; set; }

        /// <summary>
        /// 证券字符编码
        /// </summary>
        public string SymbolTxt
        {
            get { return this.symbolTxt; }
            set { Set(() => SymbolTxt, ref symbolTxt, value); }
        }

        /// <summary>
        /// 可用数量
        /// </summary>
        public long UsableQty
        {
            get
            {
                return this.usableQty;
            }
            set
            {
                Set(() => UsableQty, ref usableQty, value);
            }
        }

        #endregion
  
        #region Function

        /// <summary>
        /// 下单信息合法性检查
        /// </summary>
        /// <returns></returns>
        public bool CheckOrderInfo()
        {
            // Checks run in a fixed order and only the first failure is shown as a toast. For
            // example, with no product chosen the user sees only the product message, even if no
            // security is chosen either.
            string result = string.Empty;

            if (Product == null)
            {
                result = string.Format("请选择产品");
            }
            else if (string.IsNullOrEmpty(Product.Account.CsAccountDeskCode))
            {
                result = string.Format("无股票账号");
            }
            else
            {
                int csAccount;
                // The stock account desk code must parse as an integer, although the order sends
                // it as text; the parsed number itself is not used.
                if (!int.TryParse(Product.Account.CsAccountDeskCode, out csAccount))
                {

                    result = string.Format("无效无股票账号");
                }
                else if (Stock == null)
                {
                    result = "请选择证券";
                }
                else if (EntrustQty == 0)
                {
                    result = "请输入委托数量";
                }
            }

            if (!string.IsNullOrEmpty(result))
            {
                Toast.Show(result);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 设置选择证券的回调方式
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // pageNum is zero-based. With pageNum 2 and pageSize 20, the results are sorted by
            // MdSymbol, the first 40 are skipped and the next 20 returned. The filter matches
            // anywhere in the symbol or its pinyin, ignoring case.
            string strFilter = filter.Trim().ToUpper();
            return DataCoach.Instance.GetData<EX_Stock>()
                .Where(x =>
                  x.MdSymbol.ToUpper().Contains(strFilter) ||
                  x.PinYin.ToUpper().Contains(strFilter)
              ).OrderBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// 查询下单合约可用持仓
        /// </summary>
        private void GetUsableQty()
        {
            // Zeroing first means the form shows 0 until a report arrives, and also whenever the
            // security is cleared.
            this.UsableQty = 0;
            if (this.Stock == null) return;

            // The query runs off the UI thread and returns nothing here; the quantity comes back
            // only through the report subscription. Failures are only logged, so UsableQty can
            // stay at 0.
            ThreadPool.QueueUserWorkItem(x =>
            {
                try
                {
                    var r = new TRXCoveredSecuritiesTransferQueryRequest()
                    {
                        OptionTradeUnit = Product.Account.AccountID,
                        Side = TRXOptionCoveredSecuritiesFrozenSide.FrozenCoveredSecurities,
                        CommonStockTradeUnit = Product.Account.CsAccountDeskCode,
                        Symbol = stock.Symbol,
                        Market = stock.Destination.Value
                    };
                    HttpChannel.QueryOptionCoveredSecuritiesTransferQuery(r);
                }
                catch (Exception e)
                {
                    AppLog.ShellLogger.Error(e);
                }

            });
        }

        /// <summary>
        /// 下单操作
        /// </summary>
        private void OnOrder(object o)
        {
            try
            {
                // Validation comes before the confirmation dialog, so an incomplete form never
                // opens it; a cancelled dialog sends nothing.
                if (!CheckOrderInfo()) return;
                if (!OnOrderConfirmView(o)) return;

                int tradeUnit = Product.Account.AccountID;
                var order = new TRXCoveredSecuritiesTransferOrder()
                {
                    ClientOrderID = HttpChannel.CreateKey(),
                    OptionTradeUnit = tradeUnit,
                    CommonStockTradeUnit = Product.Account.CsAccountDeskCode,
                    Side = IsBuy ? TRXOptionCoveredSecuritiesFrozenSide.FrozenCoveredSecurities : TRXOptionCoveredSecuritiesFrozenSide.UnFrozenCoveredSecurities,
                    Symbol = this.Stock.Symbol,
                    Quantity = this.EntrustQty,
                    Market = this.Stock.Destination.Value
                };
                HttpChannel.PlaceCoveredSecuritiesTransferInstrument(order);

                // Clearing Stock also re-runs GetUsableQty, which resets UsableQty to 0 and stops
                // because no security is selected.
                EntrustQty = 0;
                Stock = null;
                SymbolTxt = string.Empty;
                //下单成功后可设置的回调方法
                OnOrderAfter?.Invoke();
            }
            catch (Exception e)
            {
                // Errors from building or sending the order are logged to the trade log and shown
                // to the user; the form keeps its values in that case.
                AppLog.TradeLogger.Error(e.ToString());
                Toast.Show(e.Message);
            }
        }

        /// <summary>
        /// 下单确认
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private bool OnOrderConfirmView(object o)
        {
            // The command parameter must be a WPF Control. It becomes the dialog's content, with
            // this view model as its DataContext so it shows the order fields; any other parameter
            // cancels the order.
            var c = o as System.Windows.Controls.Control;
            if (c == null) return false;

            c.DataContext = this;
            OrderConfirmView view = new OrderConfirmView()
            {
                Width = 250,
                Height = 300,
                ContentView = o
            };
            view.ShowDialog();
            return view.Result;
        }
        #endregion

    }
}
