/*
 * Builds a batch of appointment order requests from an Excel sheet and sends them after
 * confirmation. The constructor loads the margin accounts and uses the string in the calling
 * control's Tag to fill RadeData and the window title from stored basket details. OnImport opens
 * the chosen .xlsx with NPOI and checks the header through CheckTemplate. It then matches each
 * data row against the AppointStockEx entries held by AppointCenter, validates the row (asking
 * whether to skip a bad row or stop) and stores the resulting requests in ItemsSource. OnSure
 * needs a non-empty ItemsSource, a passed signature check and a confirmed dialog, then sends one
 * request per item and closes the window.
 */
namespace GALRETRA.UI.Controls
{
    using Google.Protobuf;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using static GALRETRA.UI.Utility.AppLog;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;
    using Prism.Commands;
    using Prism.Mvvm;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Input;

    public partial class APBatchOrderViewModel : BaseViewModel
    {
        /// <summary>
        /// Window this view model drives: its Caller.Tag gives the basket key in the constructor,
        /// its Title is set from the first basket entry, and OnCancel and OnSure close it.
        /// </summary>
        private WindowBase window;

        /// <summary>
        /// Requests from the last import that reached the end of the sheet; an aborted or failed
        /// import leaves the previous list in place, and OnSure sends exactly these items.
        /// </summary>
        private List<GALRETRA.APPOINT.Proto.NewOrderRequest> itemsSource;
        private List<ProductListItem> accounts;
        /// <summary>
        /// Selected margin account; OnImport does nothing while it is null, its desk code becomes
        /// each request's AccountID at import time, and OnSure checks the signature for it.
        /// </summary>
        private ProductListItem account;

        public APBatchOrderViewModel(WindowBase window)
        {
            this.window = window;

            this.ImportCommand = new DelegateCommand<Object>(OnImport);
            this.CancelCommand = new DelegateCommand<Object>(OnCancel);
            this.SureCommand = new DelegateCommand<object>(OnSure);
            this.CloseCommand = new DelegateCommand<object>(OnClose);

            // Only margin-type products are offered; with none, Accounts and Account stay null and
            // OnImport returns at once.
            var productsEx = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Margin).ToList();
            if (productsEx.IsNullOrEmpty() == false)
            {
                Accounts = productsEx.ToList();
                Account = Accounts.First();
            }

            // The batch key is the string in the Tag of the control that opened the window (the
            // cast throws for any other object); a Tag of null, as on the stock list's batch
            // button, finds no details.
            string token = (string)window.Caller.Tag;
            // Looks up basket details stored under the caller's key; when nothing is found,
            // RadeData and the title are left unchanged.
            List<GALRETRA.Plugin.Appoint.BasketOrderInfoEx> data = Plugin.Appoint.AppointCenter.Instance.Get<GALRETRA.Plugin.Appoint.BasketOrderInfoEx>(token);
            if (!data.IsNullOrEmpty<GALRETRA.Plugin.Appoint.BasketOrderInfoEx>())
            {
                // Only the first entry is read: the title shows that entry's order ID and time,
                // then the loop breaks.
                foreach (var item in data)
                {
                    window.Title = item.Item.OrderID + " " + item.Item.OrderTime + " 约券详情";
                    break;
                }
                RadeData = new System.Collections.ObjectModel.ObservableCollection<GALRETRA.Plugin.Appoint.BasketOrderInfoEx>(data);
            }
        }

        public ICommand ImportCommand { get; private set; }
        public List<GALRETRA.APPOINT.Proto.NewOrderRequest> ItemsSource
        {
            get { return this.itemsSource; }
            set { this.Set(() => this.ItemsSource, ref this.itemsSource, value); }
        }
        public List<ProductListItem> Accounts
        {
            get { return this.accounts; }
            set { this.Set(() => this.Accounts, ref this.accounts, value); }
        }

        public ProductListItem Account
        {
            get { return this.account; }
            set { this.Set(() => this.Account, ref this.account, value); }
        }

        public ICommand CancelCommand { get; private set; }
        public ICommand SureCommand { get; private set; }

        /// <summary>
        /// Asks whether to skip the row with the given 1-based sheet row number. Returns true when
        /// the user answers No, and every caller then returns from OnImport, abandoning the whole
        /// import without touching ItemsSource; Yes returns false and the caller continues with the
        /// next row.
        /// </summary>
        private bool OnCheckImportMsg(int rowNum, string msg)
        {
            if (System.Windows.MessageBox.Show("第" + rowNum.ToString() + "行，" + msg + "，是否跳过此行？", "提示", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any exception, including one from opening the file, is logged and shown as a toast.
        /// </summary>
        private void OnImport(object o)
        {
            IWorkbook workbook = null;
            try
            {
                // Requests need the account's desk code, so nothing happens without a selected
                // account.
                if (this.Account == null)
                {
                    return;
                }
                OpenFileDialog saveFileDialog = new OpenFileDialog()
                {
                    DefaultExt = "*.xlsx",
                    AddExtension = true,
                    Filter = "导出文件|*.xlsx",
                    CheckPathExists = true,
                    RestoreDirectory = true
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // XSSFWorkbook reads the file by path; the finally block closes it.
                    workbook = new XSSFWorkbook(saveFileDialog.FileName);
                    var sheet = workbook.GetSheetAt(0);
                    // On a header mismatch, CheckTemplate has already shown its toast.
                    if (CheckTemplate(sheet.GetRow(0)) == false)
                    {
                        return;
                    }
                    // Without any stock entries no row could match, so the import stops with no
                    // message and ItemsSource unchanged.
                    var list = GALRETRA.Plugin.Appoint.AppointCenter.Instance.Get<GALRETRA.Plugin.Appoint.AppointStockEx>();
                    if (list.IsNullOrEmpty())
                    {
                        return;
                    }
                    // Indexed by each stock's Key for the per-row lookup; a duplicate Key makes
                    // ToDictionary throw, which the catch reports as a toast.
                    var dic = list.ToDictionary(x => x.Key, y => y);
                    List<GALRETRA.APPOINT.Proto.NewOrderRequest> data = new List<GALRETRA.APPOINT.Proto.NewOrderRequest>();
                    var rows = sheet.PhysicalNumberOfRows;
                    // n starts at 1 to pass over the header row; n + 1 in the prompts turns the
                    // zero-based index into the row number shown in Excel.
                    for (var n = 1; n < rows; n++)
                    {
                        var row = sheet.GetRow(n);
                        // Blank rows, and rows missing column 0 or 1, are skipped.
                        if (row == null)
                        {
                            continue;
                        }
                        var symbol = GetValue(row, 0);
                        if (string.IsNullOrEmpty(symbol))
                        {
                            continue;
                        }
                        var symbolName = GetValue(row, 1);
                        if (string.IsNullOrEmpty(symbolName))
                        {
                            continue;
                        }
                        // Only the Shanghai and Shenzhen labels are accepted. An empty or other
                        // value drops the row without a prompt, and for any row that gets past
                        // this check the Sh default is overwritten.
                        string exchange = GetValue(row, 2);//"证券市场"
                        GALRETRA.APPOINT.Proto.Exchange ex = GALRETRA.APPOINT.Proto.Exchange.Sh;
                        if (string.IsNullOrEmpty(exchange))
                        {
                            continue;
                        }
                        else
                        {
                            if (exchange != "上海" && exchange != "深圳")
                            {
                                continue;
                            }
                            else
                            {
                                if (exchange == "上海")
                                {
                                    ex = GALRETRA.APPOINT.Proto.Exchange.Sh;
                                }
                                else if (exchange == "深圳")
                                {
                                    ex = GALRETRA.APPOINT.Proto.Exchange.Sz;
                                }
                            }
                        }

                        // Column 3 holds the appoint mode text that is compared below with the
                        // stock's AppointType.
                        var appointType = row.GetCell(3).ToString();//"约定模式" 
                        if (string.IsNullOrEmpty(appointType))
                        {
                            continue;
                        }
                        var appointQuantity = GetValue(row, 7);//预约数量
                        // The period may carry the day suffix, which is removed so that a value
                        // such as 14 with the suffix parses as 14.
                        var appointExpire = GetValue(row, 8).Replace("天", "");//预约期限
                        var appointRate = GetValue(row, 9);//预约利率
                        var appointExpireDayType = GetValue(row, 10);
                        // The lookup key joins symbol, lowercased exchange name and security name
                        // with dots, and the whole key is then lowercased. For example, symbol
                        // 600000 on Sh gives "600000.sh." followed by the lowercased name. A row
                        // with no matching stock is skipped silently.
                        string key = (symbol + "." + ex.ToString().ToLower()) + "." + symbolName;
                        key = key.ToLower();
                        if (dic.ContainsKey(key))
                        {
                            GALRETRA.Plugin.Appoint.AppointStockEx stock = dic[key];
                            if (stock != null)
                            {
                                // A row with quantity, period and rate all blank counts as not
                                // ordered and is skipped without a prompt; once any of them is
                                // filled, every check below applies.
                                if (string.IsNullOrWhiteSpace(appointQuantity) == false || string.IsNullOrWhiteSpace(appointExpire) == false || string.IsNullOrWhiteSpace(appointRate) == false)
                                {
                                    // The mode in the sheet must equal the stock's mode exactly,
                                    // including case and spaces.
                                    if (stock.Item.AppointType != appointType)
                                    {
                                        if (OnCheckImportMsg(n + 1, "无效的预约模式:" + appointType) == false)
                                        {
                                            continue;
                                        }
                                        return;
                                    }
                                    int q = 0;
                                    // Quantity must parse as a non-zero int and must not exceed
                                    // the stock's available Quantity.
                                    if (int.TryParse(appointQuantity, out q) == false || q == 0)
                                    {
                                        if (OnCheckImportMsg(n + 1, "无效的预约数量" + appointQuantity) == false)
                                        {
                                            continue;
                                        }
                                        return;
                                    }
                                    else
                                    {
                                        if (q > stock.Item.Quantity)
                                        {
                                            if (OnCheckImportMsg(n + 1, "预约数量大于最大可约数量:" + appointQuantity) == false)
                                            {
                                                continue;
                                            }
                                            return;
                                        }
                                        // The minimum depends on the code prefix: codes starting
                                        // with 3 or 688 need at least 1000 shares, and others need
                                        // at least 10000. When the available Quantity is at or
                                        // below that minimum, the order must take all of it.
                                        // Example: with 800 available on a 688 code only 800
                                        // passes; with 20000 available on another code, 10000 to
                                        // 20000 passes.
                                        if (symbol.StartsWith("3") || symbol.StartsWith("688"))
                                        {
                                            //科创板，创业板
                                            if (stock.Item.Quantity > 1000)
                                            {
                                                if(q < 1000)
                                                {
                                                    if (OnCheckImportMsg(n + 1, "科创板和创业板约券数量需≥" + (1000).ToString() + "股") == false)
                                                    {
                                                        continue;
                                                    }
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                if (q < stock.Item.Quantity)
                                                {
                                                    if (OnCheckImportMsg(n + 1, "科创板和创业板约券数量需≥" + stock.Item.Quantity.ToString() + "股") == false)
                                                    {
                                                        continue;
                                                    }
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //主板
                                            if (stock.Item.Quantity > 10000)
                                            {
                                                if (q < 10000)
                                                {
                                                    if (OnCheckImportMsg(n + 1, "主板约券数量需≥" + (10000).ToString() + "股") == false)
                                                    {
                                                        continue;
                                                    }
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                if (q < stock.Item.Quantity)
                                                {
                                                    if (OnCheckImportMsg(n + 1, "主板约券数量需≥" + stock.Item.Quantity.ToString() + "股") == false)
                                                    {
                                                        continue;
                                                    }
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    int ed = 0;
                                    // The period must parse as a non-zero int after the suffix has
                                    // been removed.
                                    if (int.TryParse(appointExpire, out ed) == false || ed == 0)
                                    {
                                        if (OnCheckImportMsg(n + 1, "无效的预约期限" + appointExpire) == false)
                                        {
                                            continue;
                                        }
                                        return;
                                    }
                                    double r = 0;
                                    // The rate must parse as a non-zero double in the current
                                    // culture.
                                    if (double.TryParse(appointRate, out r) == false || r == 0)
                                    {
                                        if (OnCheckImportMsg(n + 1, "无效的预约利率" + appointRate) == false)
                                        {
                                            continue;
                                        }
                                        return;
                                    }
                                    // Column 11 is optional, and CheckTemplate does not check its
                                    // header.
                                    var remark = GetValue(row, 11);//"备注" 

                                    // AccountID is fixed from the account selected at import time,
                                    // and OnSure copies it unchanged.
                                    GALRETRA.APPOINT.Proto.NewOrderRequest request = new GALRETRA.APPOINT.Proto.NewOrderRequest()
                                    {
                                        AccountID = this.Account.Account.AccountDeskCode,
                                        ClientID = GALRETRA.Plugin.Appoint.AppointCenter.Instance.ClientID,
                                        Symbol = symbol,
                                        SymbolName = symbolName,
                                        Exchange = ex,
                                        AppointType = appointType,
                                        ExpireDayType = GALRETRA.APPOINT.Proto.ExpireDayType.UnKnownExpireDayType,
                                    };
                                    // The date type text must match one of these two labels
                                    // exactly; anything else leaves UnKnownExpireDayType and is rejected below.
                                    if (appointExpireDayType == "仅该日有效")
                                    {
                                        request.ExpireDayType = GALRETRA.APPOINT.Proto.ExpireDayType.Today;
                                    }
                                    else if (appointExpireDayType == "该日(含)前有效")
                                    {
                                        request.ExpireDayType = GALRETRA.APPOINT.Proto.ExpireDayType.TodayAndBefore;
                                    }
                                    if (request.ExpireDayType == GALRETRA.APPOINT.Proto.ExpireDayType.UnKnownExpireDayType)
                                    {
                                        if (OnCheckImportMsg(n + 1, "无效的约定日期类型" + appointExpireDayType) == false)
                                        {
                                            continue;
                                        }
                                        return;
                                    }
                                    request.Quantity = q;
                                    request.Expire = ed;
                                    // The sheet value is a percentage, so 8.5 is stored as 0.085.
                                    request.Rate = r / 100.0;
                                    if (string.IsNullOrEmpty(remark) == false)
                                    {
                                        request.Remark = remark;
                                    }
                                    data.Add(request);
                                }
                            }
                        }
                    }
                    // Replaces any earlier import. An empty result still replaces it, shows the
                    // toast, and leaves OnSure with nothing to send.
                    ItemsSource = data;
                    if (ItemsSource.IsNullOrEmpty())
                    {
                        Toast.Show("无可导入的数据，请检查导入文件正确性!");
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message text is logged and shown; ItemsSource keeps its previous value.
                AppointLogger.Error(ex.Message);
                Toast.Show(ex.Message);
            }
            finally
            {
                // Runs after success, the catch and any early return, so the workbook opened
                // from the file is always closed.
                if (workbook != null)
                {
                    workbook.Close();
                }
            }
        }

        /// <summary>
        /// Closes the window; OnSure also reaches this through CancelCommand after sending.
        /// </summary>
        private void OnCancel(object o)
        {
            window.Close();
        }

        /// <summary>
        /// Returns the cell's text from NPOI's ToString, or an empty string when the cell does not
        /// exist, so callers can test the result with IsNullOrEmpty.
        /// </summary>
        private string GetValue(IRow row, int columnIndex)
        {
            var cell = row.GetCell(columnIndex);
            if (cell == null)
            {
                return string.Empty;
            }
            return cell.ToString();
        }

        /// <summary>
        /// Returns quietly when there is nothing imported. A failed signature check closes the
        /// window without sending, and cancelling the OrderMessageView confirmation keeps the
        /// window open with the list intact.
        /// </summary>
        private void OnSure(object o)
        {
            if (this.ItemsSource.IsNullOrEmpty())
            {
                return;
            }
            // The signature is checked for the currently selected account, while each request
            // carries the AccountID stored during import.
            if (SignatureViewModel.CheckSignature(this.Account.Account.AccountDeskCode) == false)
            {
                this.window.Close();
                return;
            }
            OrderMessageView view = new OrderMessageView();
            view.Owner = System.Windows.Application.Current.MainWindow;
            if (view.ShowDialog() != true)
            {
                return;
            }

            //批量下单
            foreach (var item in this.ItemsSource)
            {
                // Each item is copied into a new request. ClientID is read from AppointCenter at
                // send time, and every other field comes from the imported item.
                GALRETRA.APPOINT.Proto.NewOrderRequest request = new GALRETRA.APPOINT.Proto.NewOrderRequest()
                {
                    Rate = item.Rate,
                    Quantity = item.Quantity,
                    Expire = item.Expire,
                    ExpireDayType = item.ExpireDayType,
                    AppointType = item.AppointType,
                    Symbol = item.Symbol,
                    Exchange = item.Exchange,
                    ClientID = GALRETRA.Plugin.Appoint.AppointCenter.Instance.ClientID,
                    AccountID = item.AccountID,
                    SymbolName = item.SymbolName,
                    Remark = item.Remark,
                };
                // Requests go out one after another in list order, and no result is checked before
                // the window closes.
                GALRETRA.Plugin.Appoint.AppointCenter.Instance.Request(request);
            }
            this.CancelCommand.Execute(null);
        }

        /// <summary>
        /// Compares header cells 0 to 10, in order, with the exact template titles. The first
        /// mismatch is shown as a toast and the method returns false; it returns true when all of
        /// them match.
        /// </summary>
        private bool CheckTemplate(IRow row)
        {
            string errorMsg = string.Empty;
            if (row.GetCell(0).ToString() != "证券代码")
            {
                errorMsg = "无效的证券代码列";
            }
            else if (row.GetCell(1).ToString() != "证券名称")
            {
                errorMsg = "无效的证券名称列";
            }
            else if (row.GetCell(2).ToString() != "证券市场")
            {
                errorMsg = "无效的证券市场列";
            }
            else if (row.GetCell(3).ToString() != "约定模式")
            {
                errorMsg = "无效的约定模式列";
            }
            else if (row.GetCell(4).ToString() != "可约总量")
            {
                errorMsg = "无效的可约总量列";
            }
            else if (row.GetCell(5).ToString() != "合约期限")
            {
                errorMsg = "无效的合约期限列";
            }
            else if (row.GetCell(6).ToString() != "参考融券费率")
            {
                errorMsg = "无效的参考融券费率列";
            }
            else if (row.GetCell(7).ToString() != "预约数量(股)")
            {
                errorMsg = "无效的预约数量列";
            }
            else if (row.GetCell(8).ToString() != "预约期限(天)")
            {
                errorMsg = "无效的预约期限列";
            }
            else if (row.GetCell(9).ToString() != "预约利率(%)")
            {
                errorMsg = "无效的预约利率列";
            }
            else if (row.GetCell(10).ToString() != "约定日期类型")
            {
                errorMsg = "无效的约定日期类型列";
            }
            if (string.IsNullOrEmpty(errorMsg) == true)
            {
                return true;
            }
            Toast.Show(errorMsg);
            return false;
        }
    }
}
