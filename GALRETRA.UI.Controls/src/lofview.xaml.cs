/*
 * Provides the LOF fund subscription and redemption view. LOFViewModel offers a paged search
 * limited to four LOF/OEF fund security types, an operation choice, a quantity and a product
 * account. After a confirmation dialog it sends one limit order through HttpChannel. Order,
 * position and trade-report sub view models are created on first read, each filtered to the same
 * four fund types. Orders and trades are further limited to BUY or SELL sides. OnOrder runs the
 * check, then the confirmation, then builds and sends the order.
 */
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
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// LOFView.xaml 的交互逻辑
    /// </summary>
    public partial class LOFView : UserControl
    {
        public LOFView()
        {
            this.InitializeComponent();
            this.DataContext = new LOFViewModel();
        }
    }

    public class LOFViewModel : BaseViewModel
    {
        public LOFViewModel()
        {
            this.StockCallBack = new CallBackCommand(DoStockCallBack);
            this.OrderCommand = new DelegateCommand<object>(this.OnOrder);
            // OnOrder reads the keys: "1" (subscription) becomes BUY and "2" (redemption) becomes
            // SELL. The values are only display labels.
            this.OptTypes = new Dictionary<string, string>()
            {
                { "1", "申购" },
                { "2", "赎回" }
            };
            this.SelectedOpt = this.OptTypes.First();
            // Only products whose account type is Stock are offered.
            this.ProductListSource = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Stock);
        }

        private long entrustQty;
        public long EntrustQty
        {
            get
            {
                return entrustQty;
            }
            set
            {
                Set(() => EntrustQty, ref entrustQty, value);
            }
        }

        private Dictionary<string, string> opTypes;
        public Dictionary<string, string> OptTypes
        {
            get
            {
                return opTypes;
            }
            set
            {
                Set(() => OptTypes, ref opTypes, value);
            }
        }

        public ICommand OrderCommand { get; private set; }

        private OrderInfoViewModel ordreInfoViewModel;
        public OrderInfoViewModel OrderInfoViewModel
        {
            get
            {
                // Built on first read. The filter rejects records without a Stock and keeps only
                // the four fund types with a BUY or SELL side.
                if (ordreInfoViewModel == null)
                {
                    this.ordreInfoViewModel = new OrderInfoViewModel(x =>
                    {
                        if (x.Stock == null) return false;
                        if (x.Stock.SecurityTypeCode == StockType.SH_FUND_LOF || x.Stock.SecurityTypeCode == StockType.SZ_FUND_LOF || x.Stock.SecurityTypeCode == StockType.SH_FUND_OEF || x.Stock.SecurityTypeCode == StockType.SZ_FUND_OEF)
                        {
                            if (x.TRXOrderReport.Side == com.galretra.api.TRXSide.BUY || x.TRXOrderReport.Side == com.galretra.api.TRXSide.SELL)
                            {
                                return true;
                            }
                        }
                        return false;
                    });
                    this.ordreInfoViewModel.OrderInfoType = OrderInfoType.LOF; ;
                }
                return ordreInfoViewModel;
            }
            set
            {
                Set(() => OrderInfoViewModel, ref ordreInfoViewModel, value);
            }
        }

        private PositionViewModel positionViewModel;
        public PositionViewModel PositionViewModel
        {
            get
            {
                if (positionViewModel == null)
                {
                    this.positionViewModel = new PositionViewModel(x =>
                    {
                        // Only TRXPosition records pass. Their fund type comes from a DataCoach
                        // lookup by symbol and market, and a security DataCoach does not know is
                        // rejected.
                        var trxPstn = x as com.galretra.api.TRXPosition;
                        if (trxPstn == null) return false;
                        var stock = DataCoach.Instance.GetStock(trxPstn.Symbol, trxPstn.Market);
                        if (stock == null) return false;
                        if (stock.SecurityTypeCode == StockType.SH_FUND_LOF || stock.SecurityTypeCode == StockType.SZ_FUND_LOF || stock.SecurityTypeCode == StockType.SH_FUND_OEF || stock.SecurityTypeCode == StockType.SZ_FUND_OEF)
                        {
                            return true;
                        }
                        return false;
                    });
                }
                return positionViewModel;
            }
            set
            {
                Set(() => PositionViewModel, ref positionViewModel, value);
            }
        }

        private ProductListItem product;
        public ProductListItem Product
        {
            get
            {
                return product;
            }
            set
            {
                Set(() => Product, ref product, value);
            }
        }

        private List<ProductListItem> productListSource;
        public List<ProductListItem> ProductListSource
        {
            get
            {
                return productListSource;
            }
            set
            {
                Set(() => ProductListSource, ref productListSource, value);
            }
        }

        private TraSecFund selectedAcct;
        public TraSecFund SelectedAcct
        {
            get
            {
                return selectedAcct;
            }
            set
            {
                Set(() => SelectedAcct, ref selectedAcct, value);
            }
        }

        private KeyValuePair<string, string> selectedOpt;
        public KeyValuePair<string, string> SelectedOpt
        {
            get
            {
                return selectedOpt;
            }
            set
            {
                Set(() => SelectedOpt, ref selectedOpt, value);
            }
        }

        private EX_Stock stock;
        public EX_Stock Stock
        {
            get
            {
                return stock;
            }
            set
            {
                Set(() => Stock, ref stock, value);
            }
        }

        public CallBackCommand StockCallBack { get; set; }

        private TradeReportViewModel tradeReportViewModel;
        public TradeReportViewModel TradeReportViewModel
        {
            get
            {
                if (tradeReportViewModel == null)
                {
                    // Uses the same fund-type and side rules as the order filter, but looks up the
                    // security in DataCoach by the report's symbol and market.
                    this.tradeReportViewModel = new TradeReportViewModel(x =>
                    {
                        var stock = DataCoach.Instance.GetStock(x.Symbol, x.Market);
                        if (stock == null) return false;
                        if (stock.SecurityTypeCode == StockType.SH_FUND_LOF || stock.SecurityTypeCode == StockType.SZ_FUND_LOF || stock.SecurityTypeCode == StockType.SH_FUND_OEF || stock.SecurityTypeCode == StockType.SZ_FUND_OEF)
                        {
                            if (x.Side == com.galretra.api.TRXSide.BUY || x.Side == com.galretra.api.TRXSide.SELL)
                            {
                                return true;
                            }
                        }
                        return false;
                    });
                }
                return tradeReportViewModel;
            }
            set
            {
                Set(() => TradeReportViewModel, ref tradeReportViewModel, value);
            }
        }

        /// <summary>
        /// Matching is case-insensitive because both sides are upper-cased. A fund matches when the
        /// text is a substring of its MdSymbol or PinYin, so an empty filter matches every fund.
        /// Results are sorted by MdSymbol and paged with a zero-based page number. Example: pageNum
        /// 2 and pageSize 20 skip 40 matches and return up to 20.
        /// </summary>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            var strFilter = filter.Trim().ToUpper();
            var list = DataCoach.Instance.GetData<EX_Stock>().Where(x =>
                (x.MdSymbol.ToUpper().Contains(strFilter) || x.PinYin.ToUpper().Contains(strFilter)) && (x.SecurityTypeCode == StockType.SH_FUND_LOF || x.SecurityTypeCode == StockType.SZ_FUND_LOF || x.SecurityTypeCode == StockType.SH_FUND_OEF || x.SecurityTypeCode == StockType.SZ_FUND_OEF))
                .OrderBy(i => i.MdSymbol)
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .ToList();
            return list;
        }


        private void OnOrder(object o)
        {
            try
            {
                // The check runs before confirmation, so the dialog never opens without a selected
                // stock. If either step returns false, the method ends and nothing is sent.
                if (!this.OnOrderCheck())
                    return;
                if (!this.OnOrderConfirmView(o))
                    return;
                var order = new global::com.galretra.api.TRXSingleOrderEx();

                if (SelectedOpt.Key == "1")
                {
                    order.Side = com.galretra.api.TRXSide.BUY;
                }
                else if (SelectedOpt.Key == "2")
                {
                    order.Side = com.galretra.api.TRXSide.SELL;
                }
                order.TradeUnit = this.Product.Account.AccountID;
                order.Symbol = this.Stock.Symbol;
                order.Market = this.Stock.Destination.Value;
                order.PriceType = com.galretra.api.TRXPriceType.LIMIT;
                order.Price = 1;
                order.Quantity = this.EntrustQty;
                order.ExtraTradingType = com.galretra.api.impl.TRXExtraTradingRequestType.LOFCR;
                HttpChannel.NormalOrders(order);
                // Quantity and stock are reset only after NormalOrders returns without throwing.
                this.EntrustQty = 0;
                this.Stock = null;
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        private bool OnOrderCheck()
        {
            var errmsg = string.Empty;
            if (this.Stock == null)
            {
                errmsg = "请选择代码";
            }

            // Only a missing stock is checked; an empty message means the check passed.
            if (string.IsNullOrWhiteSpace(errmsg)) return true;
            Toast.Show(errmsg);
            return false;
        }

        private bool OnOrderConfirmView(object o)
        {
            // The passed control itself becomes the dialog's content and is bound to this view
            // model to show the pending order. Anything that is not a Control cancels the order.
            var ctl = o as System.Windows.Controls.Control;
            if (ctl == null)
                return false;
            ctl.DataContext = this;

            var orderConfirmView = new OrderConfirmView();
            orderConfirmView.Width = 250;
            orderConfirmView.Height = 300;
            orderConfirmView.ContentView = o;
            orderConfirmView.ShowDialog();
            // Result is read after the modal dialog closes and decides whether the order goes
            // ahead.
            return orderConfirmView.Result;
        }
    }
}
