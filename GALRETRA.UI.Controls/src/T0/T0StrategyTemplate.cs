/*
 * Backs a dialog that builds a T0 strategy template from a list of legs and sends it to the
 * server. Legs enter the inherited DataSource in four ways: the stock search box, a double-click
 * on a position row, a double-click on a borrowable security, or an Excel import. Each leg is
 * tagged with the account ID of the currently selected Product. The account type decides which
 * products and which open and close sides can be chosen. OnSure first validates, then asks for
 * confirmation, then turns every leg into a TRXStrategyTemplateLeg and posts one
 * TRXStrategyTemplateRequest through HttpChannel.
 */
namespace GALRETRA.UI.Controls.T0
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using ClosedXML.Excel;
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using Prism.Commands;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Input;
    using GALRETRA.UI.Controls.Converters;
using AccountType = GALRETRA.UI.Structs.AccountType;
using Side = GALRETRA.UI.Structs.Side;

    public class T0StrategyTemplate : T0StrategyTemplateData
    {
        /// <summary>
        /// Starts at -1 rather than 0, so the first assignment of any value, 0 included, counts as
        /// a change and runs the product and side setup in AcctType.
        /// </summary>
        private int acctType = -1;
        public static readonly string T0Flag = "T0_";

        private TRXStrategyOperationType optType;
        private DateTime period;
        private PositionViewModel positionViewModel;
        private T0StrategyLegItem selectedItem;
        private EX_Stock stock;
        private ObservableCollection<StrategySupplierEx> t0StrategySource;
        private List<ProductListItem> products;
        private List<BorrowingSecurity> borrowingSecuritys;
        private BorrowingSecurity borrowingSecurity;
        private ObservableCollection<Side> openSideSource;
        private ObservableCollection<Side> closeSideSource;
        private int selectedIndex;

        /// <summary>
        /// Wires every command to its handler. It then subscribes to borrowing-security pushes and
        /// loads the current snapshot straight away, so the list is filled before the first push
        /// arrives.
        /// </summary>
        public T0StrategyTemplate()
        {
            this.SureCommand = new DelegateCommand<object>(OnSure);
            this.CancelCommand = new DelegateCommand<object>(OnCancel);
            this.MouseDoubleClickCommand = new DelegateCommand<object>(OnMouseDoubleClick);
            this.AddCommand = new DelegateCommand<object>(OnAdd);
            this.DelCommand = new DelegateCommand<object>(OnDel);
            this.ImportCommand = new DelegateCommand<object>(OnImport);
            this.DelAllCommand = new DelegateCommand<object>(OnDelAll);
            this.TemplateCommand = new DelegateCommand<object>(OnTemplate);
            this.StockCallBack = new CallBackCommand(DoStockCallBack);

            DataCoach.Instance.SubEvent<TRXBorrowingSecurity>(AddBorrowingSecuritys);
            AddBorrowingSecuritys(DataCoach.Instance.GetDataList<TRXBorrowingSecurity>());
        }

        public int SelectedIndex
        {
            set => Set(() => SelectedIndex, ref selectedIndex, value);
            get => selectedIndex;
        }

        public ObservableCollection<Side> OpenSideSource
        {
            set => Set(() => OpenSideSource, ref openSideSource, value);
            get => openSideSource;
        }

        public ObservableCollection<Side> CloseSideSource
        {
            set => Set(() => CloseSideSource, ref closeSideSource, value);
            get => closeSideSource;
        }

        public BorrowingSecurity BorrowingSecurity
        {
            set => Set(() => BorrowingSecurity, ref borrowingSecurity, value);
            get => borrowingSecurity;
        }
        
        public ICommand MouseDoubleClickCommand { get;private set; }

        public List<BorrowingSecurity> BorrowingSecuritys
        {
            set => Set(() => BorrowingSecuritys, ref borrowingSecuritys, value);
            get => borrowingSecuritys;
        }

        /// <summary>
        /// When switching to account type 0 while some leg uses ShortSell or MarginBuy, the user is
        /// asked first. Answering No returns before Set, so the account type and all legs stay as
        /// they were. Answering Yes rewrites every leg to BUY/SELL before the switch.
        /// </summary>
        public int AcctType
        {
            set
            {
                if (this.acctType != value)
                {
                    if (value == 0 && !DataSource.IsNullOrEmpty())
                    {
                        // Only ShortSell on the open side and MarginBuy on the close side are
                        // checked, because these are the only margin-only values the side sources
                        // offer.
                        if ( DataSource.Any(x => x.OpenSide == Side.ShortSell || x.CloseSide == Side.MarginBuy))
                        {
                            if (MessageBoxEx.Show("切换账号后卖出和买入方式将修改为普通卖出或买入，是否继续修改?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None) == MessageBoxResult.No)
                            {
                                return;
                            }

                            foreach (var item in DataSource)
                            {
                                item.OpenSide = Side.BUY;
                                item.CloseSide = Side.SELL;
                            }
                        }
                    }
                    // Set runs only after the conversion above, so listeners of AcctType already
                    // see legs that are valid for the new type.
                    this.Set(() => AcctType, ref this.acctType, value);
                    // Type 0 allows only Stock-account products and plain BUY/SELL sides. Any
                    // other value loads Margin-account products and adds ShortSell and MarginBuy
                    // to the choices. SelectedIndex is reset to 0 only in the type 0 branch.
                    if (acctType == 0)
                    {
                        Products = TradeProxy.Instance.GetProductList(x => x?.AccountType == AccountType.Stock);
                        OpenSideSource = new ObservableCollection<Side>() { Side.BUY };
                        CloseSideSource = new ObservableCollection<Side>() { Side.SELL };
                        SelectedIndex = 0;
                    }
                    else
                    {
                        Products = TradeProxy.Instance.GetProductList(x => x?.AccountType == AccountType.Margin);
                        OpenSideSource = new ObservableCollection<Side>() {Side.BUY, Side.ShortSell};
                        CloseSideSource = new ObservableCollection<Side>() { Side.SELL, Side.MarginBuy };
                    }

                    // The first product of the new list becomes the selection. If the list is null
                    // or empty, the previous Product is kept.
                    if (!Products.IsNullOrEmpty())
                    {
                        Product = Products.First();
                    }

                }
            }
            get => this.acctType;
        }

        public ICommand AddCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand DelAllCommand { get;private set; }

        public ICommand DelCommand { get; private set; }

        public ICommand ImportCommand { get; private set; }

        public TRXStrategyOperationType OptType
        {
            get => this.optType;
            set => this.Set(() => this.OptType, ref this.optType, value);
        }

        public List<ProductListItem> Products
        {
            get => this.products;
            set => this.Set(() => this.Products, ref this.products, value);
        }

        public DateTime Period
        {
            get => this.period;
            set => this.Set(() => this.Period, ref this.period, value);
        }

        /// <summary>
        /// Created lazily on first access. Its filter keeps only TRXPosition rows whose TradeUnit
        /// equals the selected product's account ID, and it rejects everything while no product is
        /// selected.
        /// </summary>
        public PositionViewModel PositionViewModel
        {
            get
            {
                if (this.positionViewModel == null)
                {
                    this.positionViewModel = new PositionViewModel(x =>
                    {
                        TRXPosition position = x as TRXPosition;
                        if (position == null || Product == null)
                        {
                            return false;
                        }

                        if (position.TradeUnit == Product.Account.AccountID) 
                        {
                            return true;
                        }

                        return false;
                    })
                    {
                        // Double-clicking a position adds its security as a leg only when that
                        // security is an EX_Stock. Null rows and other security kinds are ignored.
                        OnDoubleClick = para =>
                        {
                            if (para == null)
                            {
                                return;
                            }

                            if (!(para.Security is EX_Stock position))
                            {
                                return;
                            }

                            AddDataSource(position);
                        }
                    }; 
                }
                return this.positionViewModel;
            }
            set => this.Set(() => this.PositionViewModel, ref this.positionViewModel, value);
        }

        public T0StrategyLegItem SelectedItem
        {
            get => this.selectedItem;
            set => this.Set(() => this.SelectedItem, ref this.selectedItem, value);
        }

        public EX_Stock Stock
        {
            get => this.stock;
            set => this.Set(() => this.Stock, ref this.stock, value);
        }

        public CallBackCommand StockCallBack { get; set; }

        public ICommand SureCommand { get; private set; }

        /// <summary>
        /// Filled lazily from StrategySupplierEx.T0StrategyInfoList on first read. The first entry
        /// becomes SelectedT0Strategy only if nothing was selected before.
        /// </summary>
        public ObservableCollection<StrategySupplierEx> T0StrategySource
        {
            get
            {
                if (this.t0StrategySource == null)
                {
                    this.t0StrategySource = new ObservableCollection<StrategySupplierEx>();
                    foreach (var item in (StrategySupplierEx.T0StrategyInfoList))
                    {
                        this.t0StrategySource.Add(item);
                    }
                    if (this.SelectedT0Strategy == null)
                    {
                        this.SelectedT0Strategy = this.t0StrategySource.First();
                    }
                }
                return this.t0StrategySource;
            }
            set => Set(() => T0StrategySource, ref t0StrategySource, value);
        }

        public ICommand TemplateCommand { get; private set; }

        /// <summary>
        /// Returns false when validation fails or the request cannot be built or sent. Declining
        /// the confirmation also returns true, and in that case nothing is sent.
        /// </summary>
        public bool OnSure()
        {
            if (!Check())
            {
                return false;
            }

            if (MessageBoxEx.Show($"确定保存模板[{TemplateName}]?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return true;
            }

            try
            {
                // The account ID is read from Product for both the template and the request. Check
                // has already rejected a null Product, so these reads only run with a product
                // selected.
                var template = new TRXStrategyTemplate()
                {
                    TemplateID = TemplateId,
                    TemplateName =TemplateName,
                    StrategySupplier = SelectedT0Strategy.ID,
                    TradeUnit = Product.Account.AccountID,
                    CapitalAmount = Amount,
                    OpenLimit = OpenLimit,
                    Legs = new List<TRXStrategyTemplateLeg>()
                };

                // EffectiveDate and ExpireDate are set only when Start or End has a value.
                // Otherwise the template keeps the defaults of its own type.
                if (Start != null)
                {
                    template.EffectiveDate = Start.Value;
                }

                if (End != null)
                {
                    template.ExpireDate = End.Value;
                }

                var request = new TRXStrategyTemplateRequest
                {
                    RequestID = HttpChannel.GetKey(message: "OnSure"),
                    OperationType = this.OptType,
                    Template = template,
                    TradeUnit = Product.Account.AccountID,
                    TemplateID = TemplateId
                };

                // Legs are appended to template.Legs after the request already holds the template,
                // so the request carries every leg built here. A null result from
                // CreateTemplateLeg is skipped.
                foreach (var item in DataSource)
                {
                    TRXStrategyTemplateLeg leg = CreateTemplateLeg(item);
                    if (leg != null)
                    {
                        template.Legs.Add(leg);
                    }
                }

                HttpChannel.T0SendStrategyTemplateRequest(request);
                return true;
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Called by the base class whenever DataSource changes, so the product selector can be
        /// locked or unlocked to match the leg count.
        /// </summary>
        protected override void OnCollectionChanged()
        {
            SetProductEnable();
        }

        protected override void OnProductChanged()
        {
            // The position refresh is queued on the UI dispatcher. The visible position list then
            // re-applies its account filter for the new Product without blocking the code that
            // changed the product.
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
            {
                this.PositionViewModel.RefreshPosition();
            }));
        }

        /// <summary>
        /// Adds the borrowable security held in the BorrowingSecurity property as a margin leg.
        /// Nothing happens when no row is selected.
        /// </summary>
        private void OnMouseDoubleClick(object o)
        {
            if (BorrowingSecurity == null)
            {
                return;
            }
            AddDataSource(BorrowingSecurity);
        }

        /// <summary>
        /// Each push replaces the whole BorrowingSecuritys list with fresh wrappers instead of
        /// merging into it. A null list leaves the current list unchanged.
        /// </summary>
        private void AddBorrowingSecuritys(List<TRXBorrowingSecurity> list)
        {
            if (list == null) { return; }

            List<BorrowingSecurity> borrowingSecuritys = new List<BorrowingSecurity>();
            list.ForEach(x => {
                borrowingSecuritys.Add(new BorrowingSecurity { TRXBorrowingSecurity = x });
            });

            BorrowingSecuritys = borrowingSecuritys;
        }

        /// <summary>
        /// A leg counts as a duplicate when another leg has the same MdSymbol under the same
        /// account ID. A duplicate is rejected with a toast. New legs are inserted at index 0, so
        /// the newest one appears at the top.
        /// </summary>
        private void AddDataSource(EX_Stock addStock)
        {
            if (addStock==null)
            {
                return;
            }
            if (DataSource.Any(x=>x.Stock.MdSymbol==addStock.MdSymbol &&x.TradeUnit==Product.Account.AccountID))
            {
                Toast.Show($"该账号已添加过代码:{addStock.MdSymbol}");
                return;
            }

            this.DataSource.Insert(0, new T0StrategyLegItem(addStock, Product.Account.AccountID));
        }

        /// <summary>
        /// Builds a leg that uses ShortSell to open and MarginBuy to close. The tradable quantity
        /// and the credit position type come from the borrowing record. The duplicate rule is the
        /// same as for plain stocks.
        /// </summary>
        private void AddDataSource(BorrowingSecurity borrowingSecurity)
        {
            if (borrowingSecurity == null || borrowingSecurity.Stock == null)
            {
                return;
            }
            if (DataSource.Any(x => x.Stock.MdSymbol == borrowingSecurity.Stock.MdSymbol && x.TradeUnit == Product.Account.AccountID))
            {
                Toast.Show($"该账号已添加过代码:{borrowingSecurity.Stock.MdSymbol}");
                return;
            }

            var item = new T0StrategyLegItem(borrowingSecurity.Stock, Product.Account.AccountID);
            // The quantity and position type are read through the BorrowingSecurity property, not
            // through the parameter. Its only caller, OnMouseDoubleClick, passes that same
            // property.
            item.UsableQty = BorrowingSecurity.TRXBorrowingSecurity.AvailableToBorrowQty;
            item.CreditPositionType = com.galretra.api.impl.Utils.Convert(BorrowingSecurity.TRXBorrowingSecurity.PositionType);
            item.OpenSide = Side.ShortSell;
            item.CloseSide = Side.MarginBuy;
            this.DataSource.Insert(0, item);
        }

        /// <summary>
        /// Every check runs and may overwrite tip, so the toast shows the message of the last
        /// failing check. For example, an empty name together with an empty DataSource shows only
        /// the missing-securities message.
        /// </summary>
        private bool Check()
        {
            string tip = string.Empty;
            
            if (string.IsNullOrEmpty(TemplateName))
            {
                tip = "请输入模板名称";
            }

            if (Product == null)
            {
                tip = "请选择交易单元";
            }

            if (SelectedT0Strategy == null)
            {
                tip = "请选择策略类型";
            }

            if (DataSource.IsEmpty())
            {
                tip = "请选择交易的证券";
            }

            if (string.IsNullOrEmpty(tip))
            {
                return true;
            }
            Toast.Show(tip);
            return false;
        }

        /// <summary>
        /// PriceRange joins the start and end prices with '^'. For example, StartPrice 10.5 and
        /// EndPrice 11 give "10.5^11". Side and OtherSide are converted from the leg's open and
        /// close sides.
        /// </summary>
        private TRXStrategyTemplateLeg CreateTemplateLeg(T0StrategyLegItem item)
        {
            var leg = new TRXStrategyTemplateLeg
            {
                TradeUnit = Product.Account.AccountID,
                Symbol = item.Stock.Symbol,
                Market = item.Stock.Destination.Value,
                PriceRange = item.StartPrice + "^" + item.EndPrice,
                Qty = item.UsableQty,
                TemplateID = TemplateId,
                PriceVolatility = item.Voliatility,               
                Side =GALRETRA.UI.Controls.Converters.TRXConverter.Convert(item.OpenSide),
                OtherSide = GALRETRA.UI.Controls.Converters.TRXConverter.Convert(item.CloseSide),
                CreditPositionType = item.CreditPositionType
            };
            return leg;
        }

        /// <summary>
        /// Serves one page of the stock search box by matching the trimmed, upper-cased filter
        /// against MdSymbol or PinYin, without regard to case. Results are sorted by MdSymbol. For
        /// example, pageNum 2 with pageSize 20 skips 40 matches and returns at most the next 20.
        /// </summary>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            var strFilter = filter.Trim().ToUpper();
            var list = DataCoach.Instance.GetData<EX_Stock>()
                .Where(x => x.MdSymbol.ToUpper().Contains(strFilter) || x.PinYin.ToUpper().Contains(strFilter))
                .OrderBy(i => i.MdSymbol)
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .ToList();

            return list;
        }

        /// <summary>
        /// After an add attempt, Stock is cleared even when the add was rejected as a duplicate, so
        /// the search box is always reset.
        /// </summary>
        private void OnAdd(object o)
        {
            if (Stock == null)
            {
                return;
            }
            AddDataSource(Stock);
            this.Stock = null;
        }

        private void OnCancel(object o)
        {
        }

        /// <summary>
        /// Removes every checked leg after one confirmation. The checked rows are first copied into
        /// a list, because DataSource is modified inside the loop.
        /// </summary>
        private void OnDel(object o)
        {
            List<T0StrategyLegItem> selectedStockList = DataSource.Where(x => x.IsChecked).ToList();
            if (selectedStockList.IsNullOrEmpty())
            {
                return;
            }

            if (MessageBoxEx.Show("确认删除?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }
            foreach (T0StrategyLegItem item in selectedStockList)
            {
                DataSource.Remove(item);
            }
        }

        private void OnDelAll(object o)
        {
            if (MessageBoxEx.Show("删除全部?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                this.DataSource.Clear();
            }
        }

        /// <summary>
        /// Merges the rows read from the chosen workbook into DataSource. Here a row is skipped
        /// when any existing leg has the same Symbol, whatever its account. This rule is broader
        /// than the per-account MdSymbol check used for manual adds.
        /// </summary>
        private void OnImport(object o)
        {
            var openFileDialog = new OpenFileDialog
            {
                DefaultExt = "*.xlsx",
                AddExtension = true,
                Filter = "Microsoft Excel 文件|*.xlsx|Excel 模板|*.xltx|Excel 启用宏的模板|*.xltm",
                CheckPathExists = true
            };
            if (openFileDialog.ShowDialog()!=DialogResult.OK)
            {
                return;
            }
            string fileName = openFileDialog.FileName;


            // A missing file throws out of the command handler instead of showing a toast.
            if (!File.Exists(fileName))
            {
                throw new Exception("文件路径无效");
            }

            var data = OnImportReadFile(fileName);
            if (data.IsEmpty())
            {
                Toast.Show("无可导入的数据");
                return;
            }

            // Each row is added inside its own try block, so an exception on one row is logged and
            // shown and the loop moves on to the next row.
            foreach (var item in data)
            {
                try
                {
                    if (DataSource.Any(x=>x.Stock.Symbol==item.Stock.Symbol))
                    {
                        continue;
                    }
                    this.DataSource.Add(item);
                }
                catch (Exception ex)
                {
                    AppLog.TradeLogger.Error(ex);
                    Toast.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the first worksheet from row 2 downward, on the assumption that row 1 holds
        /// headers. Reading stops at the first row whose column 1 is empty. The columns hold, in
        /// order: code, market description, price count, open side text, close side text and
        /// position type text.
        /// </summary>
        private List<T0StrategyLegItem> OnImportReadFile(string fileName)
        {
            List<T0StrategyLegItem> temp = new List<T0StrategyLegItem>();

            try
            {
                int row = 2;

                using (var workbook = new XLWorkbook(fileName, XLEventTracking.Disabled))
                {
                    var sheet = workbook.Worksheets.FirstOrDefault();

                    // The first invalid row raises an exception. The catch below then ends reading
                    // but still returns the rows parsed before it. For example, if row 2 is valid
                    // and row 3 has a bad market, one item comes back.
                    while (!sheet.Cell(row, 1).IsEmpty())
                    {
                        string msg = $"第{row}行";
                        string code = sheet.Cell(row, 1).GetString();

                        string marketString = sheet.Cell(row, 2).GetString();
                        // Only SH_A and SZ_A are accepted. A description that maps to no market,
                        // or to any other market, rejects the row with its row number.
                        TRXMarket? market = marketString.DescriptionToEnum<TRXMarket>();
                        if (market != TRXMarket.SH_A && market != TRXMarket.SZ_A)
                        {
                            throw new Exception(msg + "无效的市场" + marketString);
                        }

                        EX_Stock security = DataCoach.Instance.GetStock(code, market.Value);
                        if (security == null)
                        {
                            throw new Exception($"{msg}无效的证券代码{code}.{market}");
                        }

                        // Column 3 is parsed as a whole number. Text that is not a number leaves
                        // priceCount at 0 instead of failing the row.
                        string ratio = sheet.Cell(row, 3).GetString();
                        long priceCount = 0;
                        if (ratio != null)
                        {
                            long.TryParse(ratio.ToString(), out priceCount);
                        }

                        Side openSide = Side.BUY;
                        Side closeSide = Side.SELL;

                        // The open and close side columns are read only for a Margin-account
                        // product. For any other account they are ignored and the row stays
                        // BUY/SELL.
                        if (Product != null && Product.Account.AccountType == AccountType.Margin)
                        {
                            if (sheet.Cell(row, 4).GetString() == "融券卖出")
                            {
                                openSide = Side.ShortSell;
                            }
                            if (sheet.Cell(row, 5).GetString() == "融资买入")
                            {
                                closeSide = Side.MarginBuy;
                            }
                        }

                        // The position type column is read for every account type. Only one
                        // specific text maps to SpecialPosition, and anything else gives
                        // NormalPosition.
                        CreditPositionType creditPositionType= CreditPositionType.NormalPosition;

                        if (sheet.Cell(row, 6).GetString() == "专项头寸")
                        {
                            creditPositionType = CreditPositionType.SpecialPosition;
                        }

                        // Product.Account is read here without a null check, so a missing product
                        // ends the import through the catch below.
                        var item = new T0StrategyLegItem(security, Product.Account.AccountID, priceCount);
                        item.CloseSide = closeSide;
                        item.OpenSide = openSide;
                        item.CreditPositionType = creditPositionType;

                        // The row counter is advanced before the item is added. The next loop
                        // check then tests the following row.
                        row++;
                        temp.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = $"导入文件异常: [{ex.Message}]";
                AppLog.TradeLogger.Error(msg);
                Toast.Show(msg);
            }

            return temp;
        }

        private void OnSure(object o)
        {
            OnSure();
        }

        private void OnTemplate(object o)
        {
            ExcelHelper.ExportTemplate(ExportDataType.T0);
        }

        /// <summary>
        /// ProductEnable is false while at least one leg exists and true once the list is empty.
        /// The product can therefore change only while no legs carry the current account ID.
        /// </summary>
        private void SetProductEnable()
        {
            if (DataSource.IsNullOrEmpty())
            {
                this.ProductEnable = true;
            }
            else
            {
                this.ProductEnable = false;
            }
        }
    }
}
