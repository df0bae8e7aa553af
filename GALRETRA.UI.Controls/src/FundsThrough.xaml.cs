/*
 * View model for a fund order form that sends creation, redemption or subscription orders. The
 * constructor fills the operation choices, selects one, and loads the stock-account products.
 * OnOrder turns the selected operation key into a side and an extra trading type. It fills the
 * rest of the order from the chosen product's account, Code and EntrustAmount, then sends it
 * through HttpChannel. DoStockCallBack backs a paged stock lookup through StockCallBack. The order
 * info, position and trade report child view models are created on first read.
 */
using Prism.Commands;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;
using com.galretra.api.impl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class FundsThroughViewModel : BaseViewModel
    {
        private string code;

        private long entrustAmount;

        private Dictionary<string, string> optTypes;

        private OrderInfoViewModel orderInfoViewModel;

        private PositionViewModel positionViewModel;

        private ProductListItem product;

        private List<ProductListItem> productListSource;

        private TraSecFund selectedAcct;

        private string selectedOpt;

        private TradeReportViewModel tradeReportViewModel;

        public FundsThroughViewModel()
        {
            // The search command pulls pages from DoStockCallBack, which receives the typed
            // filter, a zero-based page number and a page size.
            StockCallBack = new CallBackCommand(new CallBackFunc(DoStockCallBack));
            OrderCommand = new DelegateCommand<object>(new Action<object>(this.OnOrder));
            // The keys "1", "2" and "3" are the values OnOrder compares SelectedOpt against, so
            // renaming a key changes which order branch runs.
            OptTypes = new Dictionary<string, string>()
      {
        { "1", "申购" },
        { "2", "赎回" },
        { "3", "认购" }
      };
            // Selecting the first entry here means SelectedOpt is never null before the user picks
            // an operation.
            SelectedOpt = OptTypes.First<KeyValuePair<string, string>>().Key;
            // Only products whose account type is Stock are offered, and the list is loaded once
            // at construction.
            ProductListSource = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Stock);
        }

        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                Set<string>((() => Code), ref this.code, value);
            }
        }

        public long EntrustAmount
        {
            get
            {
                return this.entrustAmount;
            }
            set
            {
                Set<long>((() => EntrustAmount), ref this.entrustAmount, value);
            }
        }

        public Dictionary<string, string> OptTypes
        {
            get
            {
                return this.optTypes;
            }
            set
            {
                Set<Dictionary<string, string>>((() => OptTypes), ref this.optTypes, value);
            }
        }

        public ICommand OrderCommand { get; private set; }

        public OrderInfoViewModel OrderInfoViewModel
        {
            get
            {
                // The child view model is created on first read with a filter that accepts every
                // item. Because it is created inside the getter, this creation raises no change
                // notification; only the setter notifies.
                if (this.orderInfoViewModel == null)
                {
                    this.orderInfoViewModel = new OrderInfoViewModel(x => true);
                }
                return this.orderInfoViewModel;
            }
            set
            {
                Set<OrderInfoViewModel>((() => OrderInfoViewModel), ref this.orderInfoViewModel, value);
            }
        }

        public PositionViewModel PositionViewModel
        {
            get
            {
                if (this.positionViewModel == null)
                {
                    this.positionViewModel = new PositionViewModel(x => true);
                }
                return this.positionViewModel;
            }
            set
            {
                Set<PositionViewModel>((() => PositionViewModel), ref this.positionViewModel, value);
            }
        }

        public ProductListItem Product
        {
            get
            {
                return this.product;
            }
            set
            {
                Set<ProductListItem>((() => Product), ref this.product, value);
            }
        }

        public List<ProductListItem> ProductListSource
        {
            get
            {
                return this.productListSource;
            }
            set
            {
                Set<List<ProductListItem>>((() => ProductListSource), ref this.productListSource, value);
            }
        }

        public TraSecFund SelectedAcct
        {
            get
            {
                return this.selectedAcct;
            }
            set
            {
                Set<TraSecFund>((() => SelectedAcct), ref this.selectedAcct, value);
            }
        }

        public string SelectedOpt
        {
            get
            {
                return this.selectedOpt;
            }
            set
            {
                Set<string>((() => SelectedOpt), ref this.selectedOpt, value);
            }
        }

        public CallBackCommand StockCallBack { get; set; }

        public TradeReportViewModel TradeReportViewModel
        {
            get
            {
                if (this.tradeReportViewModel == null)
                {
                    this.tradeReportViewModel = new TradeReportViewModel(x => true);
                }
                return this.tradeReportViewModel;
            }
            set
            {
                Set<TradeReportViewModel>((() => TradeReportViewModel), ref this.tradeReportViewModel, value);
            }
        }

        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // The filter is trimmed and upper-cased so matching ignores case and surrounding
            // spaces. A null filter throws here.
            string strFilter = filter.Trim().ToUpper();
            // A stock matches when the filter is a substring of its symbol or its pinyin. Results
            // are sorted by symbol before paging, so pages stay stable. For example, pageNum 2
            // with pageSize 20 skips 40 matches and returns matches 41 to 60.
            return (from x in DataCoach.Instance.GetData<EX_Stock>()
                    where x.MdSymbol.ToUpper().Contains(strFilter) || x.PinYin.ToUpper().Contains(strFilter)
                    orderby x.MdSymbol
                    select x).Skip<EX_Stock>(pageNum * pageSize).Take<EX_Stock>(pageSize).ToList<EX_Stock>();
        }

        private void OnOrder(object o)
        {
            try
            {
                TRXSingleOrderEx trxsingleOrderEx = new TRXSingleOrderEx();
                // "1" yields a creation and "2" a redemption, both under SHFundCR. Any other
                // value, including "3", leaves Side at its default and uses
                // OnlineCapitalSubscription.
                if (SelectedOpt == "1")
                {
                    trxsingleOrderEx.Side = TRXSide.Creation;
                    trxsingleOrderEx.ExtraTradingType = TRXExtraTradingRequestType.SHFundCR;
                }
                else if (SelectedOpt == "2")
                {
                    trxsingleOrderEx.Side = TRXSide.Redemption;
                    trxsingleOrderEx.ExtraTradingType = TRXExtraTradingRequestType.SHFundCR;
                }
                else
                    trxsingleOrderEx.ExtraTradingType = TRXExtraTradingRequestType.OnlineCapitalSubscription;
                // If no product is selected, Product is null and this throws. The catch below then
                // logs the exception and shows it as a toast instead of sending.
                trxsingleOrderEx.TradeUnit = Product.Account.AccountID;
                trxsingleOrderEx.Symbol = Code;
                // The market is always Shanghai A and the price is always a limit of 1.0, whatever
                // fund is chosen. Only the symbol and quantity come from the form.
                trxsingleOrderEx.Market = TRXMarket.SH_A;
                trxsingleOrderEx.PriceType = TRXPriceType.LIMIT;
                trxsingleOrderEx.Price = 1.0;
                trxsingleOrderEx.Quantity = EntrustAmount;
                HttpChannel.NormalOrders(trxsingleOrderEx);
            }
            catch (Exception ex)
            {
                // Every exception from building or sending the order ends here. It is logged and
                // shown to the user, and nothing is rethrown to the command.
                AppLog.ShellLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }
    }
}
