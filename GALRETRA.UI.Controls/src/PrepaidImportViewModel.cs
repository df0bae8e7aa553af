/*
 * Drives a dialog that takes a list of imported prepaid rows, lets the user pick one
 * product/account pair and an effective date, and reports confirmation through Result. The pair
 * list is rebuilt from BusinessHelper for stock accounts whenever an account, product or
 * trade-unit connection event arrives, and each rebuild selects the first pair. Each change of the
 * selected pair is pushed down onto every row, so the rows carry the current pair after the
 * change. Sure validates before closing the window. Cancel only closes it and leaves Result
 * untouched.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Framework.Units;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using Prism.Commands;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    public class PrepaidImportViewModel : BaseViewModel
    {
        private List<PrepaidImportItem> dataSource;

        private Tuple<CsrProduct, CsrAccount> product;

        private List<Tuple<CsrProduct, CsrAccount>> productSource;

        private bool reuslt;

        private readonly WindowBase window;

        private DateTime? selectedDate;

        public ICommand CancelCommand { get; private set; }

        public List<PrepaidImportItem> DataSource
        {
            get { return dataSource; }

            set { Set(() => DataSource, ref dataSource, value); }
        }

        public Tuple<CsrProduct, CsrAccount> Product
        {
            get { return product; }

            set
            {
                // The pair is stored first and then copied to the rows. OnProductChanged runs
                // whether or not the value actually changed.
                Set(() => Product, ref product, value);
                OnProductChanged();
            }
        }

        public List<Tuple<CsrProduct, CsrAccount>> ProductSource
        {
            get { return productSource; }

            set { Set(() => ProductSource, ref productSource, value); }
        }

        /// <summary>
        /// 是否下单成功
        /// </summary>
        public bool Result
        {
            get { return reuslt; }

            set { Set(() => Result, ref reuslt, value); }
        }

        public ICommand SureCommand { get; private set; }

        public PrepaidImportViewModel(WindowBase window)
        {
            this.SureCommand = new DelegateCommand<object>(OnSure);
            this.CancelCommand = new DelegateCommand<object>(OnCancel);

            // Nothing in this class fills ProductSource until one of these three events fires.
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            DataCoach.Instance.SubEvent<CsrProduct>(OnCsrProduct);
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXTradeUnitConnStatusNotice>(OnTRXTradeUnitConnStatusNotice);

            // Defaults the effective date to tomorrow. OnSureCheck still rejects it when tomorrow
            // is a Saturday or Sunday.
            this.SelectedDate = DateTime.Now.AddDays(1);
            this.window = window;
        }

        /// <summary>
        /// 生效日期
        /// </summary>
        public DateTime? SelectedDate
        {
            get { return selectedDate; }

            set { Set(() => SelectedDate, ref selectedDate, value); }
        }

        /// <summary>
        /// Copies the given rows into a new list, so adding to or removing from the caller's list
        /// later doesn't reach DataSource. It then selects the pair whose account ID matches. With
        /// no ProductSource or no match, the current Product is kept.
        /// </summary>
        internal void SetDataSource(List<PrepaidImportItem> basketLegTemplates, int accoutnId)
        {
            DataSource = new List<PrepaidImportItem>(basketLegTemplates);

            if (ProductSource != null)
            {
                var account = ProductSource.FirstOrDefault(x => x.Item2.AccountID == accoutnId);
                if (account != null)
                {
                    Product = account;
                }
            }

           
            // Called unconditionally because the Product setter isn't reached when no pair
            // matches, yet the new rows must still receive the current pair.
            OnProductChanged();
        }

        private void CreateProductList()
        {
            // Replaces the whole pair list and selects its first entry. This overwrites any pair
            // chosen earlier by the user or by SetDataSource. When the new list is empty, Product
            // is left as it was.
            ProductSource = BusinessHelper.GetProductList(AccountType.Stock);
            if (!ProductSource.IsEmpty())
            {
                Product = ProductSource.First();
            }
        }

        private void OnCancel(object o)
        {
            window.Close();
        }

        private void OnCsrAccount(List<CsrAccount> obj)
        {
            this.CreateProductList();
        }

        private void OnCsrProduct(List<CsrProduct> obj)
        {
            this.CreateProductList();
        }

        private void OnProductChanged()
        {
            if (DataSource != null)
            {
                foreach (var item in DataSource)
                {
                    item.Product = Product;
                }
            }
        }

        private void OnSure(object o)
        {
            // A failed check leaves the window open and Result unchanged. Result becomes true only
            // after validation passes, just after the window is closed.
            if (!OnSureCheck())
            {
                return;
            }
            window.Close();
            Result = true;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: rows present (fails without a toast),
        /// pair chosen, date filled, date not on a weekend. Example: a Saturday date passes the
        /// HasValue test and fails on DayOfWeek.
        /// </summary>
        private bool OnSureCheck()
        {
            if (DataSource == null)
            {
                return false;
            }

            if (Product == null)
            {
                Toast.Show("请选择产品");
                return false;
            }

            if (SelectedDate.HasValue == false)
            {
                Toast.Show("请填写触发日期");
                return false;
            }

            if (SelectedDate.Value.DayOfWeek == System.DayOfWeek.Sunday || SelectedDate.Value.DayOfWeek == System.DayOfWeek.Saturday)
            {
                Toast.Show("触发日期不能为周六日");
                return false;
            }

            return true;
        }

        private void OnTRXTradeUnitConnStatusNotice(com.galretra.api.TRXTradeUnitConnStatusNotice tRXTradeUnitConnStatusNotice, DataOp? dataop)
        {
            this.CreateProductList();
        }
    }
}
