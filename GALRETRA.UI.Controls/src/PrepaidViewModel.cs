/*
 * Backs a form for entering strategy orders that carry a future execution date, either one at a
 * time or in bulk from an Excel workbook. Data-hub events for accounts, products, balances and
 * connection status rebuild the product and fund lists, and position events recompute UsableQty.
 * The selected product and the selected fund keep each other in step by matching the account ID
 * against the balance's trade unit. Changes to the stock, price, quantity or fund recompute
 * CanBuyQty, UsableQty, OrderAmt, TickSize and QtySize. The order command validates, asks for
 * confirmation, sends one TRXStrategyOrder through HttpChannel.PrepaidOrder and clears the entry
 * fields, while the import command validates rows, lets the user review them in a dialog and sends
 * them all in one call.
 */
using Chloe;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class PrepaidViewModel : BaseViewModel
    {
        /// <summary>
        /// Search pool for the stock picker, keyed by MdSymbol. SetStocks fills it in the
        /// constructor and DoStockCallBack pages through it.
        /// </summary>
        private readonly ConcurrentDictionary<string, EX_Stock> stocksDict = new ConcurrentDictionary<string, EX_Stock>();

        /// <summary>
        /// Largest quantity the selected fund can open at EntrustPrice for a BUY or ShortSell.
        /// SetCanBuyQty recomputes it, and the set-quantity command copies it into EntrustQty for
        /// those sides.
        /// </summary>
        private long canBuyQty;

        private AccountType accountType;

        private double entrustPrice;

        private long entrustQty;

        private TRXBalance lKXCashReportRsp;

        private double orderAmt;

        private Func<OrderInfo, bool> orderInfoFilter;

        private OrderInfoViewModel orderInfoViewModel;

        private PrepaidOrderConfirmViewModel prepaidOrderConfirmViewModel;

        private IEnumerable<TRXPriceType> priceTypeList;

        /// <summary>
        /// Selected product paired with its account. Item2.AccountID is the trade unit used to
        /// match funds and to stamp orders.
        /// </summary>
        private Tuple<CsrProduct, CsrAccount> prodcut;

        private DispatcherObservableCollection<Tuple<CsrProduct, CsrAccount>> productSource;
        private int qtySize;

        private DateTime? selectedDate;

        private TRXPriceType selectedPriceType;

        private TraSecFund selectedTraSecFund;

        private EX_Stock stock;

        private string symbol;

        private double tickSize;

        private TradeReportViewModel tradeReportViewModel;

        private DispatcherObservableCollection<TraSecFund> traSecFundCollection = new DispatcherObservableCollection<TraSecFund>();

        /// <summary>
        /// Largest quantity for SELL and BuyRepay: the position's available quantity for SELL, or
        /// the short-sell cap for the other sides. SetUsableQty computes it.
        /// </summary>
        private long usableQty;

        private ObservableCollection<TRXSide> sideSource = new ObservableCollection<TRXSide>();

        private TRXSide selectedSide;

        private TRXCreditPositionType selectedCreditPositionType;

        /// <summary>
        /// Initial single-entry list; the constructor replaces it with Special and Normal
        /// positions.
        /// </summary>
        private List<TRXCreditPositionType> tRXCreditPositionTypes = new List<TRXCreditPositionType>() { TRXCreditPositionType.NormalPosition };

        /// <summary>
        /// Visibility of the credit position picker, shown only while the side is ShortSell or
        /// BuyRepay.
        /// </summary>
        private Visibility creditPositionType;

        /// <summary>
        /// Wires the view model before data arrives. SetSideSource runs before the event
        /// subscriptions, so any callback that computes quantities already sees a selected side.
        /// </summary>
        public PrepaidViewModel(AccountType accountType = AccountType.Stock)
        {
            AccountType = accountType;
            // Special position is offered first and preselected. OnOrder copies
            // SelectedCreditPositionType into every order, while the picker is visible only for
            // the credit sides.
            TRXCreditPositionTypes = new List<TRXCreditPositionType>() { TRXCreditPositionType.SpecialPosition, TRXCreditPositionType.NormalPosition };
            SelectedCreditPositionType = TRXCreditPositionType.SpecialPosition;
            SetSideSource(accountType);
            // Account, product and balance lists each trigger a full CreateProductList rebuild, as
            // does a connection status notice. Position changes only refresh UsableQty.
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            DataCoach.Instance.SubEvent<CsrProduct>(OnCsrProduct);
            DataCoach.Instance.SubEvent<TRXBalance>(OnTRXBalance);
            DataCoach.Instance.SubSingleEvent<TRXTradeUnitConnStatusNotice>(OnTRXTradeUnitConnStatusNotice, false);
            DataCoach.Instance.SubSingleEvent<TRXPosition>(OnPosition, false);
            // The stock picker calls DoStockCallBack for each page of search results.
            StockCallBack = new CallBackCommand(DoStockCallBack);
            OrderCommand = new DelegateCommand<object>(OnOrder);
            ImportCommand = new DelegateCommand<object>(OnImport);
            ExportTemplateCommand = new DelegateCommand<object>(OnExportTemplate);
            SetEnturstQtyCommand = new DelegateCommand<object>(OnSetEnturstQty);
            // Defaults to tomorrow because OnOrderChecked rejects today and earlier. A default
            // that falls on a Saturday or Sunday still has to be changed by the user.
            SelectedDate = DateTime.Now.AddDays(1);

            SetStocks();
        }

        public AccountType AccountType
        {
            get => accountType;
            set => Set(() => AccountType, ref accountType, value);
        }

        public long CanBuyQty
        {
            get => canBuyQty;

            set => Set(() => CanBuyQty, ref canBuyQty, value);
        }

        public ICommand CancelCommand { get; private set; }

        public double EntrustPrice
        {
            get => entrustPrice;

            set
            {
                // Besides storing the value, recomputes the two figures that depend on price.
                // Example: 12.5 with EntrustQty 400 gives OrderAmt 5000, and CanBuyQty is
                // recalculated against the fund at 12.5.
                Set(() => EntrustPrice, ref entrustPrice, value); SetOrderAmt(); SetCanBuyQty();
            }
        }

        public long EntrustQty
        {
            get => entrustQty;

            set { Set(() => EntrustQty, ref entrustQty, value); SetOrderAmt(); }
        }

        public Visibility CreditPositionType
        {
            get => creditPositionType;

            set => Set(() => CreditPositionType, ref creditPositionType, value);
        }

        public ICommand ExportTemplateCommand
        {
            get;
            private set;
        }

        public ICommand ImportCommand
        {
            get;
            private set;
        }

        public double OrderAmt
        {
            get => orderAmt;

            set => Set(() => OrderAmt, ref orderAmt, value);
        }

        public ICommand OrderCommand
        {
            get;
            private set;
        }

        public Func<OrderInfo, bool> OrderInfoFilter
        {
            get => orderInfoFilter;

            set => Set(() => OrderInfoFilter, ref orderInfoFilter, value);
        }

        public OrderInfoViewModel OrderInfoViewModel
        {
            get
            {
                // Created on first read. Its row filter delegates to
                // PrepaidOrderConfirmViewModel.CheckOrderInfoByPrepaid, which creates that view
                // model too if needed.
                if (orderInfoViewModel == null)
                {
                    orderInfoViewModel = new OrderInfoViewModel((para) =>
                    {
                        return PrepaidOrderConfirmViewModel.CheckOrderInfoByPrepaid(para);
                    });
                }
                return orderInfoViewModel;
            }
            set => Set(() => OrderInfoViewModel, ref orderInfoViewModel, value);
        }

        public PrepaidOrderConfirmViewModel PrepaidOrderConfirmViewModel
        {
            get
            {
                if (prepaidOrderConfirmViewModel == null)
                {
                    // The account filter passes every row while no product is selected, and
                    // otherwise only rows whose Account equals the selected AccountID. It reads
                    // Product at call time, and the Product setter calls Refresh to reapply it.
                    prepaidOrderConfirmViewModel = new PrepaidOrderConfirmViewModel(x =>
                    {
                        if (Product == null)
                        {
                            return true;
                        }
                        if (x.Account == Product.Item2.AccountID)
                        {
                            return true;
                        }
                        return false;
                    });
                }
                return prepaidOrderConfirmViewModel;
            }
            set => Set(() => PrepaidOrderConfirmViewModel, ref prepaidOrderConfirmViewModel, value);
        }

        public IEnumerable<TRXPriceType> PriceTypeList
        {
            get => priceTypeList;
            set => Set(() => PriceTypeList, ref priceTypeList, value);
        }

        public Tuple<CsrProduct, CsrAccount> Product
        {
            get => prodcut;
            set
            {
                // A reference comparison, since Tuple does not overload the operator. Together
                // with the same guard in SelectedTraSecFund, it stops the two setters assigning
                // each other once both already point at matching items.
                if (prodcut != value)
                {
                    Set(() => Product, ref prodcut, value);
                    if (prodcut != null && TraSecFundCollection != null)
                    {
                        // Finds the fund whose balance trade unit equals the product's account ID.
                        // Assigning it runs the fund setter, which looks the product up in
                        // ProductSource again and recomputes CanBuyQty and UsableQty.
                        TraSecFund traSecFund = TraSecFundCollection.FirstOrDefault(x =>
                        {
                            return x.TRXBalance.TradeUnit == Product.Item2.AccountID;
                        });

                        // When no fund matches, the previously selected fund stays.
                        if (traSecFund != null)
                        {
                            SelectedTraSecFund = traSecFund;
                        }

                        // Reapplies the account filters of the three lists. TraSecFundCollection
                        // is never null through its getter, so this runs for every non-null
                        // product, and clearing Product leaves the lists as they were.
                        PrepaidOrderConfirmViewModel.Refresh();
                        OrderInfoViewModel.Refresh();
                        TradeReportViewModel.Refresh();
                    }
                }
            }
        }

        public DispatcherObservableCollection<Tuple<CsrProduct, CsrAccount>> ProductSource
        {
            get
            {
                if (productSource == null)
                { productSource = new DispatcherObservableCollection<Tuple<CsrProduct, CsrAccount>>(); }
                return productSource;
            }
            set => Set(() => ProductSource, ref productSource, value);
        }

        public int QtySize
        {
            get => qtySize;

            set => Set(() => QtySize, ref qtySize, value);
        }

        public DateTime? SelectedDate
        {
            get => selectedDate;
            set => Set(() => SelectedDate, ref selectedDate, value);
        }

        public TRXPriceType SelectedPriceType
        {
            get => selectedPriceType;
            set => Set(() => SelectedPriceType, ref selectedPriceType, value);
        }

        public TraSecFund SelectedTraSecFund
        {
            get => selectedTraSecFund;
            set
            {
                // Same change guard as Product; it ends the mutual assignment between the two
                // setters.
                if (selectedTraSecFund != value)
                {
                    Set(() => SelectedTraSecFund, ref selectedTraSecFund, value);
                    if (selectedTraSecFund != null && selectedTraSecFund.TRXBalance != null)
                    {
                        // A fund with no matching product keeps the current Product. The
                        // quantities below are recomputed even for a null fund, in which case both
                        // become 0.
                        Tuple<CsrProduct, CsrAccount> product = ProductSource.FirstOrDefault(x => x.Item2.AccountID == SelectedTraSecFund.TRXBalance.TradeUnit);
                        if (product != null)
                        {
                            Product = product;
                        }
                    }
                    SetCanBuyQty();
                    SetUsableQty();
                }
            }
        }

        public ICommand SetEnturstQtyCommand
        {
            get;
            private set;
        }

        public EX_Stock Stock
        {
            get => stock;

            set
            {
                // Every stock change, including the clear after an order, goes through
                // OnStockChanged. That resets the price type, price, tick size and lot size, and
                // recomputes the derived figures.
                Set(() => Stock, ref stock, value); OnStockChanged();
            }
        }

        public CallBackCommand StockCallBack { get; set; }

        public string Symbol
        {
            get => symbol;
            set
            {
                Set(() => Symbol, ref symbol, value);
            }
        }

        public double TickSize
        {
            get => tickSize;
            set => Set(() => TickSize, ref tickSize, value);
        }

        public TradeReportViewModel TradeReportViewModel
        {
            get
            {
                if (tradeReportViewModel == null)
                {
                    tradeReportViewModel = new TradeReportViewModel((para) =>
                    {
                        return PrepaidOrderConfirmViewModel.CheckTradeReportByRepaid(para);
                    });
                }
                return tradeReportViewModel;
            }
            set => Set(() => TradeReportViewModel, ref tradeReportViewModel, value);
        }

        public DispatcherObservableCollection<TraSecFund> TraSecFundCollection
        {
            get
            {
                if (traSecFundCollection == null)
                { traSecFundCollection = new DispatcherObservableCollection<TraSecFund>(); }
                return traSecFundCollection;
            }
            set => Set(() => TraSecFundCollection, ref traSecFundCollection, value);
        }

        public ICommand SureCommand
        {
            get;
            private set;
        }

        public TRXBalance TRXBalance
        {
            get => lKXCashReportRsp;
            set => Set(() => TRXBalance, ref lKXCashReportRsp, value);
        }

        public long UsableQty
        {
            get => usableQty;

            set => Set(() => UsableQty, ref usableQty, value);
        }

        public ObservableCollection<TRXSide> SideSource { get => sideSource; set => Set(() => SideSource, ref sideSource, value); }

        public TRXSide SelectedSide
        {
            get => selectedSide;

            set
            {
                Set(() => SelectedSide, ref selectedSide, value);
                // Only the credit sides show the position picker. The selected position type is
                // kept either way.
                if (value == TRXSide.ShortSell || value == TRXSide.BuyRepay)
                {
                    CreditPositionType = Visibility.Visible;
                }
                else
                {
                    CreditPositionType = Visibility.Collapsed;
                }
            }
        }

        public List<TRXCreditPositionType> TRXCreditPositionTypes { get => tRXCreditPositionTypes; set => Set(() => TRXCreditPositionTypes, ref tRXCreditPositionTypes, value); }

        public TRXCreditPositionType SelectedCreditPositionType { get => selectedCreditPositionType; set => Set(() => SelectedCreditPositionType, ref selectedCreditPositionType, value); }

        /// <summary>
        /// Shared rebuild for account, product, balance and connection events. It rebuilds
        /// ProductSource, merges fresh fund data, then recomputes both quantities against the
        /// possibly new selection.
        /// </summary>
        private void CreateProductList()
        {
            SetProductList();
            SetAccountList();
            SetCanBuyQty();
            SetUsableQty();
        }

        /// <summary>
        /// Paging source for the stock picker with a zero-based pageNum: page 2 with size 20 skips
        /// 40 matches and returns the next 20. An empty filter keeps every stock, IndexOf of the
        /// empty filter is 0 for each, and the order falls to MdSymbol.
        /// </summary>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // IndexOf returns -1 when MdSymbol lacks the filter. A stock matched only through
            // PinYin therefore sorts ahead of one whose MdSymbol starts with the filter.
            var pagedStocks = stocksDict.Values
                .Where(i => filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter))
                .OrderBy(i => i.MdSymbol.IndexOf(filter))
                .ThenBy(i => i.PinYin.IndexOf(filter))
                .ThenBy(i => i.MdSymbol)
                .Skip(pageNum * pageSize)
                .Take(pageSize).ToList();
            return pagedStocks;
        }

        private void OnCsrAccount(List<CsrAccount> obj)
        {
            CreateProductList();
        }

        /// <summary>
        /// Any position event, whatever the operation, recomputes UsableQty, because SELL draws on
        /// a position's available quantity.
        /// </summary>
        private void OnPosition(TRXPosition arg1, DataOp? arg2)
        {
            SetUsableQty();
        }

        private void OnCsrProduct(List<CsrProduct> obj)
        {
            CreateProductList();
        }

        private void OnExportTemplate(object o)
        {
            ExcelHelper.ExportTemplate(ExportDataType.Prepaid);
        }

        /// <summary>
        /// Import path: pick a workbook, parse and validate it, and let the user review the rows
        /// and choose a date and account in PrepaidImportView. Then every row is sent in one batch.
        /// An exception raised before the final call, including the invalid-path one below, is
        /// logged and shown as a toast, and nothing is sent.
        /// </summary>
        private void OnImport(object o)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog
                {
                    DefaultExt = "*.xlsx",
                    AddExtension = true,
                    Filter = "Microsoft Excel 文件|*.xlsx|Excel 模板|*.xltx|Excel 启用宏的模板|*.xltm",
                    CheckPathExists = true
                };
                // Cancelling the file dialog ends the import quietly.
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                { return; }

                string filePath = dialog.FileName;
                if (!System.IO.File.Exists(filePath))
                {
                    throw new Exception("文件路径无效");
                }
                // OnImportReadFile reports its own parse errors and returns null in that case. An
                // empty list means the first data row was blank.
                List<PrepaidImportItem> importItems = OnImportReadFile(filePath);
                if (importItems.IsEmpty())
                {
                    Toast.Show("无可导入的数据");
                    return;
                }

                // 0 stands for no selected product.
                int accountId = 0;
                if (Product != null && Product.Item2 != null)
                {
                    accountId = Product.Item2.AccountID;
                }

                PrepaidImportView view = new PrepaidImportView();
                // The view model is read before the dialog opens. Its SelectedDate and Product, as
                // chosen in the dialog, supply every order's execution date and trade unit.
                PrepaidImportViewModel vm = view.DataContext as PrepaidImportViewModel;
                view.SetDataSource(importItems, accountId);
                view.ShowDialog();
                if (!view.GetResult())
                { return; }

                List<TRXStrategyOrder> strategyOrders = new List<TRXStrategyOrder>();
                foreach (PrepaidImportItem item in importItems)
                {
                    var strategyOrder = new TRXStrategyOrder
                    {
                        ClientOrderID = HttpChannel.CreateDateTimeKey(),
                        ExecutionDate = vm.SelectedDate.Value,
                        Market = item.Stock.Destination.Value,
                        Price = item.Price,
                        PriceType = item.PriceType,
                        Quantity = item.Quantity,
                        Side = item.TRXSide,
                        Symbol = item.Stock.Symbol,
                        TradeUnit = vm.Product.Item2.AccountID,
                        ExtraStrategyContent = string.Empty,

                    };
                    // LIMIT orders become hidden orders before market open. Any other price type
                    // is sent with price 0, matching what OnImportReadFile already stored.
                    if (strategyOrder.PriceType == TRXPriceType.LIMIT)
                    {
                        strategyOrder.StrategyOrderType = TRXStrategyOrderType.HiddenOrderBeforeMarketOpen;
                    }
                    else
                    {
                        strategyOrder.Price = 0;
                    }
                    strategyOrders.Add(strategyOrder);
                }

                // All rows go out in one call, and only after the user confirmed the review
                // dialog.
                HttpChannel.PrepaidOrder(strategyOrders);
            }
            catch (Exception ex)
            {
                var msg = "预埋单导入异常:" + ex.Message;
                AppLog.TradeLogger.Info(msg);
                Toast.Show(msg);
            }
        }

        /// <summary>
        /// Reads the first worksheet from row 2 and stops at the first row whose column A is blank.
        /// The columns are symbol, market, side, quantity, price type and price. The first invalid
        /// row throws; the catch below logs and shows it and returns null, so a file with one bad
        /// row imports nothing.
        /// </summary>
        private List<PrepaidImportItem> OnImportReadFile(string fileName)
        {
            List<PrepaidImportItem> simpleOrders = new List<PrepaidImportItem>();
            try
            {
                int rIndex = 2;//应该从第二行开始读取数据
                using (var workbook = new ClosedXML.Excel.XLWorkbook(fileName))
                {
                    var worksheet = workbook.Worksheets.FirstOrDefault();
                    while (!worksheet.Cell(rIndex, 1).IsEmpty())
                    {
                        String rText = string.Format("第{0}行", rIndex);//行号
                        //stockCode
                        string symbol = worksheet.Cell(rIndex, 1).GetString();
                        //market
                        string strMarket = worksheet.Cell(rIndex, 2).GetString();
                        // Market text is mapped by enum description, and only SH_A and SZ_A pass.
                        // Text that maps to no value fails the same check.
                        var market = strMarket.DescriptionToEnum<TRXMarket>();
                        if (market == TRXMarket.SH_A || market == TRXMarket.SZ_A)
                        { }
                        else
                        {
                            throw new Exception(rText + "无效的市场" + strMarket);
                        }
                        // The symbol must resolve to a known stock in that market. The stock's
                        // Destination and Symbol are used later when the order is built.
                        EX_Stock stock = DataCoach.Instance.GetStock(symbol, market.Value);
                        if (stock == null)
                        {
                            throw new Exception($"{rText}无效的证券代码{symbol}.{market}");
                        }
                        string strSide = worksheet.Cell(rIndex, 3).GetString();
                        TRXSide? side = strSide.DescriptionToEnum<TRXSide>();
                        // All four sides are accepted here regardless of the account type.
                        if (side == TRXSide.BUY || side == TRXSide.SELL || side == TRXSide.ShortSell || side == TRXSide.BuyRepay)
                        { }
                        else
                        {
                            throw new Exception(rText + "无效的交易方向:" + strSide);
                        }
                        string strquent = worksheet.Cell(rIndex, 4).GetString();
                        // Parsed as a double with 0 as the default, then truncated: "150.9"
                        // becomes 150, and "0.5" becomes 0, which is rejected.
                        long entrustNum = (long)strquent.ToDouble(0);
                        if (entrustNum <= 0)
                        {
                            throw new Exception(rText + "无效的委托数量:" + strquent);
                        }
                        string strpriceType = worksheet.Cell(rIndex, 5).GetString();
                        TRXPriceType? orderType = strpriceType.DescriptionToEnum<TRXPriceType>();
                        if (!orderType.HasValue)
                        {
                            throw new Exception(rText + "无效的价格类型:" + strpriceType);
                        }
                        string strprice = worksheet.Cell(rIndex, 6).GetString();
                        // The price is checked only for LIMIT; for other types it is read but
                        // replaced by 0 below.
                        double entrustPrice = strprice.ToDouble(0.0f);
                        if (orderType == TRXPriceType.LIMIT)
                        {
                            if (entrustPrice <= 0)
                            {
                                throw new Exception(rText + "无效的价格:" + strprice);
                            }
                        }

                        PrepaidImportItem simpleOrder = new PrepaidImportItem
                        {
                            Symbol = symbol,
                            MarketType = market.Value,
                            Stock = stock,
                            TRXSide = side.Value,
                            Quantity = entrustNum,
                            PriceType = orderType.Value,
                            Price = entrustPrice
                        };
                        if (simpleOrder.PriceType != TRXPriceType.LIMIT)
                        {
                            simpleOrder.Price = 0;
                        }
                        // rIndex is advanced before the add, and rText still names the row just
                        // read.
                        rIndex++;
                        simpleOrders.Add(simpleOrder);
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = "导入文件异常: [" + ex.Message + "]";
                AppLog.TradeLogger.Error(msg);
                Toast.Show(msg);
                return null;
            }
            return simpleOrders;
        }

        /// <summary>
        /// Stock accounts trade BUY and SELL only; any other account type also gets ShortSell and
        /// BuyRepay. BUY is selected in both cases, which collapses the credit position picker.
        /// </summary>
        private void SetSideSource(AccountType accountType)
        {
            if (accountType == AccountType.Stock)
            {
                SideSource = new ObservableCollection<TRXSide>();
                SideSource.Add(TRXSide.BUY);
                SideSource.Add(TRXSide.SELL);
            }
            else
            {
                SideSource = new ObservableCollection<TRXSide>();

                SideSource.Add(TRXSide.BUY);
                SideSource.Add(TRXSide.SELL);
                SideSource.Add(TRXSide.ShortSell);
                SideSource.Add(TRXSide.BuyRepay);
            }
            SelectedSide = SideSource.First();
        }

        /// <summary>
        /// Single-order path: validate, confirm, build and send, then clear. When validation fails
        /// or the confirmation is not accepted, nothing is sent and the form keeps its values.
        /// Exceptions are logged and shown as a toast.
        /// </summary>
        private void OnOrder(object o)
        {
            try
            {
                if (!OnOrderChecked())
                { return; }

                if (!OnOrderConfirmView(o))
                { return; }

                TRXStrategyOrder strategyOrder = new TRXStrategyOrder
                {
                    ClientOrderID = HttpChannel.CreateDateTimeKey(),
                    ExecutionDate = this.SelectedDate.Value,
                    Market = this.Stock.Destination.Value,
                    Price = this.EntrustPrice,
                    PriceType = this.SelectedPriceType,
                    Quantity = EntrustQty,
                    Side = this.SelectedSide,
                    Symbol = stock.Symbol,
                    TradeUnit = this.Product.Item2.AccountID,
                    ExtraStrategyContent = string.Empty,
                    CreditPositionType = this.SelectedCreditPositionType
                };
                // Same mapping as the import: LIMIT becomes a hidden order before market open, and
                // any other price type is sent with price 0.
                if (strategyOrder.PriceType == TRXPriceType.LIMIT)
                {
                    strategyOrder.StrategyOrderType = TRXStrategyOrderType.HiddenOrderBeforeMarketOpen;
                }
                else
                {
                    strategyOrder.Price = 0;
                }

                HttpChannel.PrepaidOrder(new List<TRXStrategyOrder>
                {
                    strategyOrder
                });
                // Clearing runs only after PrepaidOrder returned without an exception. The date,
                // side and account selections stay for the next order.
                OnOrderClear();
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        /// <summary>
        /// 下单校验
        /// </summary>
        /// <returns></returns>
        private bool OnOrderChecked()
        {
            string msg = string.Empty;
            // Date rules in order: a date must be chosen, be strictly after today, and not fall on
            // a Saturday or Sunday. Today's date fails even though it is not in the past.
            if (!SelectedDate.HasValue)
            {
                msg = "请选择埋单日期";
            }
            else if (SelectedDate.Value.Date <= DateTime.Now.Date)
            {
                msg = "埋单日期不能小于今日";
            }
            else if (SelectedDate.Value.DayOfWeek == DayOfWeek.Saturday || SelectedDate.Value.DayOfWeek == DayOfWeek.Sunday)
            {
                msg = "埋单日期不能为周六日";
            }
            // The field checks form a second chain that writes the same msg. When both chains
            // fail, only the field message is shown: no date and no stock reports only the code
            // error.
            if (this.Stock == null)
            {
                msg = string.Format("无效的代码");
            }
            else if ((this.SelectedPriceType == TRXPriceType.LIMIT && this.EntrustPrice <= 0.0))
            {
                msg = "请输入委托价格";
            }
            else if (this.EntrustQty <= 0L)
            {
                msg = "请输入委托数量";
            }

            // Shows the last message set and returns false, so OnOrder stops before the
            // confirmation dialog.
            if (!string.IsNullOrEmpty(msg))
            {
                Toast.Show(msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Setting Stock to null runs OnStockChanged, which resets the price type list, tick and
        /// lot size and the derived quantities. Zeroing EntrustQty last brings OrderAmt to 0.
        /// </summary>
        private void OnOrderClear()
        {
            Stock = null;
            Symbol = string.Empty;
            EntrustPrice = 0;
            EntrustQty = 0;
        }

        /// <summary>
        /// The command parameter must be a WPF control used as the confirmation content; anything
        /// else returns false and cancels the order. Its DataContext is set to this view model so
        /// the content binds to the fields being confirmed. Result from the modal OrderConfirmView
        /// decides whether OnOrder proceeds.
        /// </summary>
        private bool OnOrderConfirmView(Object o)
        {
            if (!(o is System.Windows.Controls.Control))
            { return false; }
            (o as System.Windows.Controls.Control).DataContext = this;
            OrderConfirmView view = new OrderConfirmView
            {
                Width = 250,
                Height = 350,
                ContentView = o
            };
            view.ShowDialog();
            return view.Result;
        }

        /// <summary>
        /// Fills EntrustQty with the cap for the chosen side. BUY and ShortSell take CanBuyQty,
        /// while SELL and BuyRepay take UsableQty.
        /// </summary>
        private void OnSetEnturstQty(object o)
        {
            if (SelectedSide == TRXSide.BUY || SelectedSide == TRXSide.ShortSell)
            {
                EntrustQty = CanBuyQty;
            }
            else
            {
                EntrustQty = UsableQty;
            }
        }

        /// <summary>
        /// Order matters: SetPriceType zeroes EntrustPrice first. The later OrderAmt and UsableQty
        /// calls therefore see price 0 and yield 0, and SetTickSize has already run before the
        /// quantities.
        /// </summary>
        private void OnStockChanged()
        {
            SetPriceType();
            SetTickSize();
            SetOrderAmt();
            SetUsableQty();
            SetCanBuyQty();
        }

        private void OnTRXBalance(List<TRXBalance> obj)
        {
            CreateProductList();
        }

        private void OnTRXTradeUnitConnStatusNotice(TRXTradeUnitConnStatusNotice tRXTradeUnitConnStatusNotice, DataOp? dataop)
        {
            CreateProductList();
        }

        /// <summary>
        /// Merges the fund list by trade unit instead of replacing it. Known trade units are
        /// updated in place, keeping the selected object and its bindings; new ones are appended;
        /// entries missing from the new list stay. A null result leaves the collection unchanged.
        /// </summary>
        private void SetAccountList()
        {
            List<TraSecFund> traSecFunds = BusinessHelper.GetTraSecFund(AccountType);
            if (traSecFunds == null)
            { return; }
            foreach (var item in traSecFunds)
            {
                var fund = TraSecFundCollection.FirstOrDefault(x => x.TRXBalance?.TradeUnit == item.TRXBalance?.TradeUnit);
                if (fund == null)
                {
                    TraSecFundCollection.Add(item);
                }
                else
                {
                    fund.ConnectStatus = item.ConnectStatus;
                    fund.Status = item.Status;
                    fund.TRXBalance = item.TRXBalance;
                }
            }
            // Picks the first fund only when none is selected, which through the fund setter also
            // selects its product.
            if (SelectedTraSecFund == null && TraSecFundCollection.Count > 0)
            {
                SelectedTraSecFund = TraSecFundCollection.First();
            }
        }

        /// <summary>
        /// 设置可买数量
        /// </summary>
        private void SetCanBuyQty()
        {
            try
            {
                // Starts from 0, so every early exit reports 0, as do SELL and BuyRepay.
                CanBuyQty = 0;
                if (SelectedTraSecFund == null || SelectedTraSecFund.TRXBalance == null)
                {
                    return;
                }
                if (SelectedSide == TRXSide.BUY)
                {
                    // BUY is limited by the fund's cash AvailableBalance at EntrustPrice.
                    CanBuyQty = BusinessHelper.CalPurchasableQuantity(Stock, EntrustPrice, SelectedTraSecFund.TRXBalance.AvailableBalance);
                }
                else if (SelectedSide == TRXSide.ShortSell)
                {
                    // ShortSell is limited by the credit asset's AvailableBuyCollateral for the
                    // same trade unit. No credit data or no matching asset leaves 0.
                    var creditAssets = DataCoach.Instance.GetData<TraCreditAssets>();
                    if (creditAssets != null)
                    {
                        TraCreditAssets fund = creditAssets.FirstOrDefault(x => x.TRXUICreditAsset.TradeUnit == this.SelectedTraSecFund.TRXBalance.TradeUnit);
                        if (fund != null)
                        {
                            CanBuyQty = BusinessHelper.CalPurchasableQuantity(Stock, EntrustPrice, fund.TRXUICreditAsset.AvailableBuyCollateral);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.ErrorFormat("计算可买数量异常:{0}", ex.Message);
                this.CanBuyQty = 0;
            }
        }

        /// <summary>
        /// 设置委托金额
        /// </summary>
        private void SetOrderAmt()
        {
            // OrderAmt ends as EntrustPrice × EntrustQty in every case, e.g. 10.5 × 300 = 3150. It
            // is 0 whenever price or quantity is 0.
            if (this.Stock == null)
            {
                this.OrderAmt = 0;
            }
            this.OrderAmt = EntrustPrice * EntrustQty;
        }

        /// <summary>
        /// Resets EntrustPrice to 0 through the property, which also recomputes OrderAmt and
        /// CanBuyQty. It then loads the price types allowed for the stock and selects the first; an
        /// empty list keeps the previous SelectedPriceType.
        /// </summary>
        private void SetPriceType()
        {
            this.EntrustPrice = 0;
            this.PriceTypeList = BusinessHelper.GetTRXPriceTypes(Stock);
            if (!this.PriceTypeList.IsEmpty())
            {
                this.SelectedPriceType = this.PriceTypeList.First();
            }
        }

        /// <summary>
        /// Builds a new ProductSource on every call. A product is chosen from it only when none was
        /// selected before.
        /// </summary>
        private void SetProductList()
        {
            ProductSource = new DispatcherObservableCollection<Tuple<CsrProduct, CsrAccount>>(BusinessHelper.GetProductList(AccountType));
            if (Product == null && ProductSource.IsEmpty() == false)
            {
                Product = ProductSource.First();
            }
        }

        private void SetStocks()
        {
            stocksDict.Clear();
            // Only Shanghai and Shenzhen A-share type codes are loaded. The loading happens once,
            // in the constructor, keyed by market-data symbol; TryAdd keeps the first entry for a
            // duplicate symbol.
            foreach (var item in DataCoach.Instance.GetData<EX_Stock>().Where(x => (x.Destination == TRXMarket.SH_A || x.Destination == TRXMarket.SZ_A) && (x.SecurityTypeCode == StockType.SH_CS_A || x.SecurityTypeCode == StockType.SH_CS_STAR || x.SecurityTypeCode == StockType.SZ_CS_A_MAIN || x.SecurityTypeCode == StockType.SZ_CS_A_SME || x.SecurityTypeCode == StockType.SZ_CS_GEM)).ToList())
            {
                stocksDict.TryAdd(item.MdSymbol, item);
            }
        }

        /// <summary>
        /// Both sizes fall back to 0 when there is no stock or no trading rule for its
        /// TradingRuleCode. QtySize takes the rule's LotSize.
        /// </summary>
        private void SetTickSize()
        {
            this.TickSize = 0;
            QtySize = 0;
            if (this.Stock != null)
            {
                var tradingRule = DataCoach.Instance.GetTradingRule(Stock.TradingRuleCode);
                if (tradingRule != null)
                {
                    this.TickSize = tradingRule.TickSize;
                    QtySize = tradingRule.LotSize;
                }
            }
        }

        /// <summary>
        /// Starts at 0 and stays 0 without a stock, a fund with a balance, or a non-zero
        /// EntrustPrice. The price guard also keeps the divisions below away from zero.
        /// </summary>
        private void SetUsableQty()
        {
            UsableQty = 0;
            if (Stock == null || SelectedTraSecFund == null || SelectedTraSecFund.TRXBalance == null || EntrustPrice == 0)
            {
                return;
            }
            // SELL uses the available quantity of the position with the same symbol and trade
            // unit.
            if (SelectedSide == TRXSide.SELL)
            {
                TRXPosition position = DataCoach.Instance.GetDataList<TRXPosition>().FirstOrDefault(x => x.Symbol == stock.Symbol && x.TradeUnit == this.SelectedTraSecFund.TRXBalance.TradeUnit);
                if (position != null)
                {
                    UsableQty = position.AvailableQty;
                }
            }
            else
            {
                // Every other side uses the short-sell cap. The stock must be in the margin
                // securities list with a positive Slo_Ratio, and the trade unit must have a credit
                // asset. An existing normal-position borrowed security for this symbol, market and
                // trade unit leaves 0.
                var marginSecurities = DataCoach.Instance.GetData<EX_MarginSecurity>();
                EX_MarginSecurity Stock2 = null;
                if (marginSecurities != null)
                {
                    var stock = marginSecurities.FirstOrDefault(i => i.MdSymbol == this.Stock.MdSymbol);
                    Stock2 = stock;
                    if (stock == null || Stock2.Slo_Ratio <= 0)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                var tRXUICreditAssets = DataCoach.Instance.GetData<TRXUICreditAsset>();
                TRXUICreditAsset tRXUICreditAsset = null;
                if (tRXUICreditAssets == null || (tRXUICreditAsset = tRXUICreditAssets.FirstOrDefault(x => x.TradeUnit == this.SelectedTraSecFund.TRXBalance.TradeUnit)) == null)
                {
                    return;
                }
                var positions = DataCoach.Instance.GetData<TRXBorrowingSecurity>();
                if (positions != null)
                {
                    TRXBorrowingSecurity position = positions.FirstOrDefault(x => x.Symbol == Stock.Symbol && x.Market == Stock.Destination && x.TradeUnit == this.SelectedTraSecFund.TRXBalance.TradeUnit && x.PositionType == TRXCreditPositionType.NormalPosition);
                    if (position != null)
                    {
                        return;
                    }
                }
                // The cap is the smaller of AvailableToShortSell / price and AvailableMargin /
                // Slo_Ratio, each truncated. Example: 100000 / 25 = 4000 and 60000 / 0.5 = 120000,
                // so UsableQty is 4000.
                double[] qtyCaps = new double[] { (long)(tRXUICreditAsset.AvailableToShortSell / this.EntrustPrice), (long)(tRXUICreditAsset.AvailableToShortSell / this.EntrustPrice), (long)(SelectedTraSecFund.TRXBalance.AvailableMargin / Stock2.Slo_Ratio) };
                UsableQty = (long)qtyCaps.Min();
            }
        }
    }
}
