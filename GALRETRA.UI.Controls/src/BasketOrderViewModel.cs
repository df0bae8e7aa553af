/*
 * Backs a modal window that places an order for one basket. Construction offers the stock-type
 * accounts and the expire day types. The caller then sets Content, which builds the expiry
 * choices, and picking an expiry asks the server for the matching start and end dates in the
 * background. The confirm command validates the typed rate, quantity and expiry, then builds a
 * basket order request. It asks the user to confirm in a second dialog and only then sends the
 * request and closes the window.
 */
using GALRETRA.APPOINT.Proto;
using GALRETRA.Plugin.Appoint;
using GALRETRA.Plugin.Appoint.Utils;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class BasketOrderViewModel : BaseViewModel
    {
        Window window;
        public BasketOrderViewModel(Window window)
        {
            // The window is kept so the cancel and confirm commands can close it.
            this.window = window;
            SureCommand = new DelegateCommand<object>(OnSure);
            CancelCommand = new DelegateCommand<object>(OnCancel);


            var list = DataCoach.Instance.GetData<CsrAccount>();
            if (!list.IsNullOrEmpty())
            {
                // Only accounts of type Stock are offered; the first becomes the default.
                Accounts = new ObservableCollection<CsrAccount>(list.Where(x => x.AccountType == AccountType.Stock));
                SelectedAccount = Accounts.FirstOrDefault();
            }

            // Every ExpireDayType value except UnKnownExpireDayType is offered; the default
            // selection is Today, from the field initializer.
            ExpireDayTypeSource = LinqExtend.Enums<ExpireDayType>(this).Where(x=>x!= ExpireDayType.UnKnownExpireDayType).ToList();
        }

        #region SelectedAccount
        CsrAccount selectedAccount;
        public CsrAccount SelectedAccount
        {
            get { return selectedAccount; }
            set
            {
                Set(() => SelectedAccount, ref selectedAccount, value);
            }
        }
        #endregion

        #region Accounts
        ObservableCollection<CsrAccount> accounts;
        public ObservableCollection<CsrAccount> Accounts
        {
            get { return accounts; }
            set
            {
                Set(() => Accounts, ref accounts, value);
            }
        }
        #endregion

        #region Content
        AppointBasketEx content;
        public AppointBasketEx Content
        {
            get { return content; }
            set
            {
                Set(() => Content, ref content, value);
                OnContentChanged();
            }
        }
        #endregion

        /// <summary>
        /// False when the basket carries the fixed marker expiry checked in OnContentChanged; true
        /// once expiry choices are built from the basket.
        /// </summary>
        bool flag;
        public bool Flag
        {
            get { return flag; }
            set
            {
                Set(() => Flag, ref flag, value);
            }
        }

        List<string> expireSource;
        public List<string> ExpireSource
        {
            get { return expireSource; }
            set
            {
                Set(() => ExpireSource, ref expireSource, value);
            }
        }

        #region CancelCommand
        public ICommand CancelCommand { get; private set; }
        #endregion

        #region SureCommand
        public ICommand SureCommand { get; private set; }
        #endregion

        #region Rate

        string rate;
        public string Rate
        {
            get { return rate; }
            set
            {
                Set(() => Rate, ref rate, value);
            }
        }
        #endregion

        #region Quantity
        string quantity;
        public string Quantity
        {
            get { return quantity; }
            set
            {
                Set(() => Quantity, ref quantity, value);
            }
        }
        #endregion

        #region Expire
        string expire;
        public string Expire
        {
            get { return expire; }
            set
            {
                Set(() => Expire, ref expire, value);
                // Each expiry change recomputes the dates, including the first one set by
                // OnContentChanged.
                CalDate();
            }
        }

        private void CalDate()
        {
            // Nothing is computed until both an expiry and the basket's appointment type are
            // known.
            if (string.IsNullOrWhiteSpace(Expire) || string.IsNullOrWhiteSpace(Content.Item.AppointType))
            {
                return;
            }
            // The request runs on a worker thread so the window is not blocked while waiting. The
            // dates are assigned from that thread when the request returns.
            Task.Run(() =>
            {
                try
                {
                    QueryDueDateRequest req = new QueryDueDateRequest();
                    req.AppointType = Content.Item.AppointType;
                    req.Day = DataHelper.ConvertExpireDay(Expire);
                    // Passes 3000 as the timeout argument. A null response returns early and
                    // leaves both dates unchanged.
                    var rsp = AppointCenter.Instance.Request<QueryDueDateResponse>(req, 3000);
                    if (rsp is null)
                    {
                        return;
                    }
                    this.StartDate = TimeConverter.MyIntToDate(rsp.StartDate);
                    this.EndDate = TimeConverter.MyIntToDate(rsp.EndDate);
                }
                catch (Exception ex)
                {
                    AppLog.AppointLogger.Error(ex.Message);
                    // 出现异常时(如服务器还没有提供月天买券相关信息), 先用 2 天期的处理方式
                    int day = 2;
                    // Fallback trace for a type such as 'A+3': the parts are ['A', '3'], day
                    // becomes 3, and it rises to 4 when the current time is past 9:30 today. With
                    // no '+' or more than one, day stays 2. If the part after '+' is not a number,
                    // TryParse leaves day at 0.
                    string[] strs = Content.Item.AppointType.Split('+');
                    if (strs.Length == 2 && int.TryParse(strs[1], out day))
                    {
                        DateTime current = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 30, 0);
                        if (DateTime.Now > current)
                        {
                            day++;
                        }
                    }

                    this.StartDate = DataHelper.GetStartDate(DateTime.Now.AddDays(day));

                    // The end date is counted from the computed start date by the chosen expiry's
                    // day count.
                    day = DataHelper.ConvertExpireDay(Expire);
                    this.EndDate = DataHelper.GetEndDate(this.StartDate.AddDays(day));
                }
            });


        }
        #endregion

        #region Remark
        string remark;
        public string Remark
        {
            get { return remark; }
            set
            {
                Set(() => Remark, ref remark, value);
            }
        }
        #endregion

        #region ExpireDayTypeSource
        List<ExpireDayType> expireDayTypeSource;
        public List<ExpireDayType> ExpireDayTypeSource
        {
            get { return expireDayTypeSource; }
            set
            {
                Set(() => ExpireDayTypeSource, ref expireDayTypeSource, value);
            }
        }
        #endregion


        #region SelectedExpireDayType
        ExpireDayType selectedExpireDayType = ExpireDayType.Today;
        public ExpireDayType SelectedExpireDayType
        {
            get { return selectedExpireDayType; }
            set
            {
                Set(() => SelectedExpireDayType, ref selectedExpireDayType, value);
            }
        }
        #endregion

        #region StartDate
        DateTime startDate;
        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                Set(() => StartDate, ref startDate, value);
            }
        }
        #endregion

        #region EndDate
        DateTime endDate;
        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                Set(() => EndDate, ref endDate, value);
            }
        }
        #endregion

        private void OnContentChanged()
        {
            if (Content is null)
            {
                return;
            }
            // A basket with the marker expiry gets no choices, so Expire keeps its previous value
            // and no dates are looked up.
            if (Content.Item.Expire == "可议")
            {
                Flag = false;
                return;
            }

            Flag = true;
            // Choices come from the slash-separated expiry. For example, '7/14' gives ['7', '14']
            // and makes '7' the current Expire, which starts the date lookup.
            var arr = Content.Item.Expire.Split('/');
            ExpireSource = new List<string>(arr);

            if (!ExpireSource.IsNullOrEmpty())
            {
                Expire = ExpireSource.First();
            }
        }

        private void OnCancel(object o)
        {
            window.Close();
        }

        private void OnSure(object o)
        {
            try
            {
                double rateValue = 0;
                int quantityValue = 0;
                int expireValue = 0;

                string err = string.Empty;
                // Checks run in order and only the first failure is reported. Rate and quantity
                // must parse and be above zero.
                if (!double.TryParse(Rate, out rateValue) || rateValue <= 0)
                {
                    err = "无效的利率:" + Rate;
                }
                else if (!int.TryParse(Quantity, out quantityValue) || quantityValue <= 0)
                {
                    err = "无效的预约数量:" + Quantity;
                }
                else if ((expireValue = DataHelper.ConvertExpireDay(Expire ?? "")) <= 0)
                {
                    err = "无效的预约期限:" + Expire;
                }
                else if (SelectedAccount is null)
                {
                    err = "请选择交易单元";
                }

                if (string.IsNullOrEmpty(err))
                {
                    BasketOrderRequest req = new BasketOrderRequest();
                    // The rate is typed as a percentage, so 3.5 becomes 0.035 in the request.
                    req.Rate = rateValue / 100;
                    req.Quantity = quantityValue;
                    req.Expire = expireValue;
                    req.AppointType = Content.Item.AppointType;
                    req.BasketName = Content.Item.BasketName;
                    req.IndexName = Content.Item.IndexName;
                    req.IndexCode = Content.Item.IndexCode;
                    req.ClientID = AppointCenter.Instance.ClientID;
                    req.AccountID = SelectedAccount.AccountDeskCode;
                    req.ExpireDayType = SelectedExpireDayType;
                    if (!string.IsNullOrWhiteSpace(Remark))
                    {
                        req.Remark = Remark;
                    }

                    var msgView = new OrderMessageView();
                    msgView.Owner = Application.Current.MainWindow;
                    // Nothing is sent unless the confirmation dialog returns true; any other
                    // result keeps the order window open.
                    var result = msgView.ShowDialog();
                    if (result != true)
                    {
                        return;
                    }

                    AppointCenter.Instance.Request(req);
                    // Reuses the cancel command to close this window after the request is handed
                    // to the center.
                    CancelCommand.Execute(null);
                }
                else
                {
                    Toast.Show(err);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the window stays open and shows no message.
                AppLog.AppointLogger.Error(ex.Message);
            }
        }
    }
}
