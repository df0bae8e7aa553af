/*
 * Drives the order dialog for one AppointStockEx. Setting Content fills the period choices and the
 * rate from the stock and selects the first period. Setting Expire then runs CalDate, which asks
 * AppointCenter for the start and end dates on a background task and works them out locally if
 * that throws. OnSure checks rate, quantity, period and the stock's lot rules, asks for
 * confirmation through OrderMessageView, sends one NewOrderRequest and closes the window. Content
 * has to be set before Expire changes, because CalDate reads Content.Item.
 */
using Google.Protobuf;
using GALRETRA.Plugin.Appoint.Signature;
using GALRETRA.Plugin.Appoint.Utils;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using Prism.Commands;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class AppointOrderViewModel : BaseViewModel
    {
        /// <summary>
        /// Window closed by OnCancel, by OnSure after sending, and when the signature check fails.
        /// </summary>
        private Window window;
        /// <summary>
        /// Stock being ordered; its Item supplies symbol, exchange, mode, available quantity,
        /// period list and reference rate.
        /// </summary>
        private GALRETRA.Plugin.Appoint.AppointStockEx content;
        /// <summary>
        /// Raw input text bound to the dialog; OnSure parses it only when it runs.
        /// </summary>
        private string rate;
        private string quantity;
        private string expire;
        private string remark;
        private CsrAccount selectedAccount;
        private ObservableCollection<CsrAccount> accounts;
        private List<string> expireSource;
        /// <summary>
        /// True when the stock lists fixed periods and ExpireSource is filled, false for the
        /// negotiable label.
        /// </summary>
        private bool flag;
        private List<GALRETRA.APPOINT.Proto.ExpireDayType> expireDayTypeSource;
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Starts at Today, a value the constructor keeps in ExpireDayTypeSource, so a choice is
        /// already made before the user picks one.
        /// </summary>
        private GALRETRA.APPOINT.Proto.ExpireDayType selectedExpireDayType = GALRETRA.APPOINT.Proto.ExpireDayType.Today;

        public AppointOrderViewModel(Window window)
        {
            this.window = window;
            this.SureCommand = new DelegateCommand<Object>(OnSure);
            this.CancelCommand = new DelegateCommand<object>(OnCancel);

            // Only margin-type CsrAccounts are offered, with the first preselected; with none,
            // both stay null and OnSure returns without a message.
            var list = DataCoach.Instance.GetData<CsrAccount>();
            if (list.IsNullOrEmpty() == false)
            {
                this.Accounts = new ObservableCollection<CsrAccount>(list.Where(x => x.AccountType == AccountType.Margin));
                this.SelectedAccount = this.Accounts.FirstOrDefault();
            }

            // UnKnownExpireDayType is left out because the batch import treats it as invalid too; Today is
            // preselected.
            ExpireDayTypeSource = this.Enums<GALRETRA.APPOINT.Proto.ExpireDayType>().Where(x => x != GALRETRA.APPOINT.Proto.ExpireDayType.UnKnownExpireDayType).ToList();

        }
        /// <summary>
        /// 约定日请求
        /// </summary>
        public List<GALRETRA.APPOINT.Proto.ExpireDayType> ExpireDayTypeSource
        {
            get { return this.expireDayTypeSource; }
            set { this.Set(() => this.ExpireDayTypeSource, ref this.expireDayTypeSource, value); }
        }

        public GALRETRA.APPOINT.Proto.ExpireDayType SelectedExpireDayType
        {
            get { return this.selectedExpireDayType; }
            set { this.Set(() => this.SelectedExpireDayType, ref this.selectedExpireDayType, value); }
        }
        public List<string> ExpireSource
        {
            get { return this.expireSource; }
            set { this.Set(() => this.ExpireSource, ref this.expireSource, value); }
        }

        public CsrAccount SelectedAccount
        {
            get { return this.selectedAccount; }
            set { this.Set(() => this.SelectedAccount, ref this.selectedAccount, value); }
        }

        public ObservableCollection<CsrAccount> Accounts
        {
            get { return this.accounts; }
            set { this.Set(() => this.Accounts, ref this.accounts, value); }
        }

        public GALRETRA.Plugin.Appoint.AppointStockEx Content
        {
            get { return this.content; }
            // OnContentChanged runs after the value is stored, on every assignment.
            set
            {
                this.Set(() => this.Content, ref this.content, value);
                OnContentChanged();
            }
        }

        public bool Flag
        {
            get { return this.flag; }
            set { this.Set(() => this.Flag, ref this.flag, value); }
        }

        public ICommand CancelCommand { get; private set; }
        public ICommand SureCommand { get; private set; }

        public string Rate
        {
            get { return this.rate; }
            set { this.Set(() => this.Rate, ref this.rate, value); }
        }
        public string Quantity
        {
            get { return this.quantity; }
            set { this.Set(() => this.Quantity, ref this.quantity, value); }
        }
        public string Expire
        {
            get { return this.expire; }
            // Every assignment of Expire recomputes the dates through CalDate.
            set
            {
                this.Set(() => this.Expire, ref this.expire, value);
                CalDate();
            }
        }

        public string Remark
        {
            get { return this.remark; }
            set { this.Set(() => this.Remark, ref this.remark, value); }
        }

        public DateTime StartDate
        {
            get { return this.startDate; }
            set { this.Set(() => this.StartDate, ref this.startDate, value); }
        }

        public DateTime EndDate
        {
            get { return this.endDate; }
            set { this.Set(() => this.EndDate, ref this.endDate, value); }
        }

        /// <summary>
        /// A negotiable period (the fixed label) sets Flag false and leaves ExpireSource and Expire
        /// untouched. Otherwise the slash-separated list becomes ExpireSource; for example, two
        /// periods joined by a slash give two entries, and the first one is selected, which
        /// triggers CalDate. The rate drops its percent sign and parses with NumberStyles.Any in
        /// the current culture, so "8.5%" shows as 8.5; an unparsable rate leaves Rate as it was.
        /// </summary>
        private void OnContentChanged()
        {
            if (Content == null)
            {
                return;
            }
            if (Content.Item.Expire == "可议" )
            {
                Flag = false;
            }
            else
            {
                Flag = true;
                var expires = Content.Item.Expire.Split('/');
                ExpireSource = new List<string>(expires);
                if (ExpireSource.IsNullOrEmpty() == false)
                {
                    Expire = ExpireSource.First();
                }
            }
            double rate = 0;
            if (double.TryParse(Content.Item.Rate.Replace("%", ""), NumberStyles.Any, null, out rate))
            {
                Rate = rate.ToString();
            }
        }

        private void CalDate()
        {
            // Needs both a period and a mode; Content must already be set because its Item is read
            // here.
            if (string.IsNullOrWhiteSpace(Expire) || string.IsNullOrWhiteSpace(Content.Item.AppointType))
            {
                return;
            }
            // The query runs off the UI thread, so StartDate and EndDate are assigned from a
            // background thread and may change after the Expire setter has returned.
            Task.Run(() =>
            {
                try
                {
                    GALRETRA.APPOINT.Proto.QueryDueDateRequest req = new GALRETRA.APPOINT.Proto.QueryDueDateRequest();
                    req.AppointType = Content.Item.AppointType;
                    req.Day = DataHelper.ConvertExpireDay(Expire);
                    var response = GALRETRA.Plugin.Appoint.AppointCenter.Instance.Request<GALRETRA.APPOINT.Proto.QueryDueDateResponse>(req, 3000);
                    // A null reply leaves both dates unchanged; only an exception falls back to
                    // the local calculation.
                    if (response == null)
                    {
                        return;
                    }
                    StartDate = GALRETRA.Plugin.Appoint.TimeConverter.MyIntToDate(response.StartDate);
                    EndDate = GALRETRA.Plugin.Appoint.TimeConverter.MyIntToDate(response.EndDate);
                }
                catch (Exception ex)
                {
                    AppLog.AppointLogger.Error(ex.Message);

                    // In the fallback, the number after '+' in AppointType is the day offset. For
                    // example, "T+1" gives 1, or 2 once the current time is past 9:30 today; a
                    // mode without exactly one '+' keeps 2.
                    int n = 2;//T+2
                    string[] parts = Content.Item.AppointType.Split('+');
                    if (parts.Length == 2 && int.TryParse(parts[1], out n))
                    {
                        var startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 30, 0);
                        if (DateTime.Now > startTime)
                        {
                            n++;
                        }
                    }
                    StartDate = DataHelper.GetStartDate(DateTime.Now.AddDays(n));
                    // The end date adds the period, converted to days by DataHelper, to the
                    // computed start date.
                    n = DataHelper.ConvertExpireDay(Expire);
                    EndDate = DataHelper.GetEndDate(StartDate.AddDays(n));
                }
            });
        }

        private void OnCancel(object o)
        {
            this.window.Close();
        }

        ///点击确定按钮，提交约券订单
        private void OnSure(object o)
        {
            // Any exception during checking or sending is logged and shown as a toast.
            try
            {
                if (SelectedAccount == null)
                {
                    return;
                }
                // A failed signature check closes the dialog without sending.
                if (SignatureViewModel.CheckSignature(SelectedAccount.AccountDeskCode) == false)
                {
                    this.window.Close();
                    return;
                }
                double rate = 0;
                int q = 0;
                int expire = 0;
                var expireTime = Expire.Replace("天", "");
                var errorMsg = string.Empty;

                // The checks run in order and only the first failure is reported. Rate, quantity
                // and days must all be positive here, whereas the batch import's rate check only
                // rejects zero.
                if (double.TryParse(Rate, out rate) == false || rate <= 0)
                {
                    errorMsg = "无效的利率:" + Rate;
                }
                else if (int.TryParse(Quantity, out q) == false || q <= 0)
                {
                    errorMsg = "无效的预约数量:" + Quantity;
                }
                else if (SelectedAccount == null)
                {
                    errorMsg = "请选择交易单元";
                }
                else if (int.TryParse(expireTime, out expire) == false || expire <= 0)
                {
                    errorMsg = "无效的预约天数:" + expireTime;
                }
                else if (q > Content.Item.Quantity)
                {
                    errorMsg = "预约数量大于最大可约数量:" + Content.Item.Quantity.ToString();
                }
                else
                {
                    // Same lot rules as the batch import: codes starting with 3 or 688 need 1000
                    // shares and others need 10000, or the whole available quantity when that is
                    // at or below the minimum. Example: with 5000 available on a main-board code,
                    // only 5000 passes.
                    if (Content.Item.Symbol.StartsWith("3") || Content.Item.Symbol.StartsWith("688"))
                    {
                        //科创板，创业板
                        if (Content.Item.Quantity > 1000)
                        {
                            if (q < 1000)
                            {
                                errorMsg = "科创板和创业板约券数量需≥" + (1000).ToString() + "股";
                            }
                        }
                        else
                        {
                            if (q < Content.Item.Quantity)
                            {
                                errorMsg = "约券数量需≥" + Content.Item.Quantity.ToString() + "股";
                            }
                        }
                    }
                    else
                    {
                        //主板
                        if (Content.Item.Quantity > 10000)
                        {
                            if (q < 10000)
                            {
                                errorMsg = "主板约券数量需≥" + (10000).ToString() + "股";
                            }
                        }
                        else
                        {
                            if (q < Content.Item.Quantity)
                            {
                                errorMsg = "约券数量需≥" + Content.Item.Quantity.ToString() + "股";
                            }
                        }
                    }
                }
                if (string.IsNullOrEmpty(errorMsg))
                {
                    // The rate is entered in percent and sent as a fraction, so 8.5 becomes 0.085;
                    // the day type comes straight from the selection.
                    GALRETRA.APPOINT.Proto.NewOrderRequest request = new GALRETRA.APPOINT.Proto.NewOrderRequest()
                    {
                        Rate = rate / 100.0,
                        Quantity = q,
                        Expire = expire,
                        AppointType = Content.Item.AppointType,
                        Symbol = Content.Item.Symbol,
                        Exchange = Content.Item.Exchange,
                        ClientID = GALRETRA.Plugin.Appoint.AppointCenter.Instance.ClientID,
                        AccountID = SelectedAccount.AccountDeskCode,
                        SymbolName = Content.Item.SymbolName,
                        ExpireDayType = SelectedExpireDayType,
                    };
                    if (string.IsNullOrWhiteSpace(Remark) == false)
                    {
                        request.Remark = Remark;
                    }

                    // Cancelling the confirmation keeps the dialog open with its inputs; only
                    // after confirming is the request sent and the window closed through
                    // CancelCommand.
                    OrderMessageView view = new OrderMessageView();
                    view.Owner = System.Windows.Application.Current.MainWindow;
                    if (view.ShowDialog() != true)
                    {
                        return;
                    }

                    GALRETRA.Plugin.Appoint.AppointCenter.Instance.Request(request);
                    this.CancelCommand.Execute(null);
                }
                else
                {
                    // A failed check shows its message and keeps the dialog open for correction.
                    Toast.Show(errorMsg);
                }
            }
            catch (Exception ex)
            {
                AppLog.AppointLogger.Error(ex.Message);
                Toast.Show(ex.Message);
            }
        }
    }
}
