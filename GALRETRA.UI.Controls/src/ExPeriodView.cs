
/*
 * Runs the contract extension screen. ExPeriodViewModel keeps two lists: ItemsSource holds
 * extension records from AppointCenter, and Positions holds compact records for the selected
 * margin product. Extension records arrive from subscription pushes, from the initial Get and
 * after OnQuery, and the shared orderIds set drops repeats by OrderID. Positions is filled by
 * replies that DataCoach delivers to OnRefApplyCompactList, after OnTRXQueryRefApplyCompactRequest
 * sends a query over HttpChannel. OnOrder clones the checked, valid positions and opens
 * ExPeriodConfirmView with them, while ExPeriodItem wraps one compact record, works out from its
 * symbol and valid date whether it can still be extended, and exposes typed views of its raw
 * fields.
 */
using GALRETRA.APPOINT.Proto;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

using Prism.Commands;

using Swifter.Json;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;

namespace GALRETRA.UI.Controls
{
    public class ExPeriodViewModel : BaseViewModel
    {
        /// <summary>
        /// OrderIDs already placed in ItemsSource. Subscribe and Get both use this set so each
        /// record is shown once, and only OnQuery resets it.
        /// </summary>
        HashSet<string> orderIds = new HashSet<string>();
        /// <summary>
        /// RequestId of the last compact reply applied to Positions. It starts at -1, so a first
        /// reply with any other id clears Positions.
        /// </summary>
        long currRequestID =-1;

        public ExPeriodViewModel()
        {
            OrderCommand = new DelegateCommand<object>(OnOrder);
            QueryCommand = new DelegateCommand<object>(OnQuery);

            // Both handlers are registered before QueryCommand runs, so replies to that first
            // query reach Subscribe and OnRefApplyCompactList.
            AppointCenter.Instance.Subscribe<ExPeriodDetailEx>(Subscribe);
            DataCoach.Instance.SubSingleEvent<RefApplyCompactList>((list, op) => OnRefApplyCompactList(list), false);
            QueryCommand.Execute(null);

            // Loads records AppointCenter already holds; they pass through orderIds just like
            // pushed ones.
            Get();
        }

        ObservableCollection<ExPeriodItem> positions;
        public ObservableCollection<ExPeriodItem> Positions
        {
            get
            {
                if (positions == null)
                {
                    positions = new ObservableCollection<ExPeriodItem>();
                }
                return positions;
            }
            set { Set(() => Positions, ref positions, value); }
        }

        ExPeriodItem selectedItem;
        public ExPeriodItem SelectedItem
        {
            get { return selectedItem; }
            set { Set(() => SelectedItem, ref selectedItem, value); }
        }

        public ICommand ClickCommand { get; private set; }


        ObservableCollection<ExPeriodDetailEx> itemsSrouce;
        public ObservableCollection<ExPeriodDetailEx> ItemsSource
        {
            get
            {
                if (itemsSrouce == null)
                {
                    // The list is created through Set, so bindings are notified the first time it
                    // is read.
                    Set(() => ItemsSource, ref itemsSrouce, new ObservableCollection<ExPeriodDetailEx>());
                }
                return itemsSrouce;
            }
            set { Set(() => ItemsSource, ref itemsSrouce, value); }
        }

        public ICommand OrderCommand { get; private set; }
        public ICommand QueryCommand { get; private set; }

        /// <summary>
        /// The margin trade units whose contracts can be extended.
        /// </summary>
        public List<ProductListItem> ProductListSource { get; } = TradeProxy.Instance.GetProductList(x => x.AccountType == Structs.AccountType.Margin);

        ProductListItem product;
        public ProductListItem Product
        {
            get { return product; }
            set
            {
                Set(() => Product, ref product, value);
                // Runs on every assignment, so picking a product clears Positions and queries that
                // product's compact records. A null product sends nothing.
                OnTRXQueryRefApplyCompactRequest();
            }
        }
   
        private void OnRefApplyCompactList(RefApplyCompactList obj)
        {
            // Replies are applied synchronously on the UI thread because Positions is bound to the
            // view. A new RequestId starts a fresh list, and further replies with the same id
            // append to it: ids 5, 5, 7 give clear and add, then add, then clear and add.
            DispatcherHelper.UIDispatcher.Invoke(() =>
            {
                if (currRequestID!=obj.RequestId)
                {
                    Positions.Clear();
                }
                currRequestID = obj.RequestId;
                Positions.AddRange(obj.Messages.Select(i =>
                {
                    return new ExPeriodItem(i);
                }));
            });
        }

        private void Subscribe(ExPeriodDetailEx[] arrays)
        {
            // Pushes are queued to the UI thread asynchronously. Each new OrderID is inserted at
            // index 0, so the newest record is on top. A repeated OrderID is dropped because
            // HashSet.Add returns false for it.
            DispatcherHelper.UIDispatcher.BeginInvoke((Action)(() =>
            {
                foreach (var item in arrays)
                {
                    if (orderIds.Add(item.Item.OrderID))
                    {
                        ItemsSource.Insert(0, item);
                    }
                }
            }));
        }

        private void Get()
        {
            AppointCenter.Instance.Get<ExPeriodDetailEx>();
            var list = AppointCenter.Instance.Get<ExPeriodDetailEx>();
            // With no cached records, ItemsSource is left as it is. Otherwise it is replaced by a
            // new collection that holds, in cached order, only the records whose OrderID was not
            // yet in orderIds.
            if (!list.IsNullOrEmpty())
            {
                List<ExPeriodDetailEx> details = new List<ExPeriodDetailEx>();
                foreach (var item in list)
                {
                    if (orderIds.Add(item.Item.OrderID))
                    {
                        details.Add(item);
                    }
                }
                ItemsSource = new ObservableCollection<ExPeriodDetailEx>(details);
            }
        }

        private void OnTRXQueryRefApplyCompactRequest()
        {
            try
            {
                if (Product == null)
                {
                    return;
                }
                // Positions is emptied before sending, so rows of the previous product disappear
                // even if no reply arrives.
                Positions.Clear();
                var request = new TRXQueryRefApplyCompactRequest()
                {
                    TradeUnit = Product.TRXBalance.TradeUnit,
                    RequestID = HttpChannel.GetKey(null, true, "OnTRXQueryRefApplyCompactRequest"),
                    FromTime = DateTime.Now,
                    EndTime = DateTime.Now,
                    CustomerID = UIClient.Instance.ClientID,
                    IsHistory = true
                };

                HttpChannel.Client.Connection.QueryRefApplyCompact(request);

                // The message is built inside a lambda, so the JSON serialisation runs only when
                // the logger invokes it.
                AppLog.ManageLogger.Info(() =>
                {
                    return "[Client][TRXQueryRefApplyCompactRequest]:" +
                            JsonHelper.SwifterToJson(request, JsonFormatterOptions.MultiReferencingNull);
                });
            }
            catch (Exception ex)
            {
                // Failures while building or sending are logged, not rethrown, so a product change
                // does not throw into the binding.
                AppLog.ShellLogger.Error(ex);
            }
        }

        private void OnOrder(object o)
        {
            if (Positions.IsNullOrEmpty())
            {
                return;
            }
            // Only rows that are both checked and valid are sent. Each is a shallow clone, so
            // changes the dialog makes to an item's own properties leave the row in Positions
            // unchanged, but Content is still the same object.
            var result = Positions.Where(x => x.IsChecked && x.IsValid).Select(x => (ExPeriodItem)x.Clone()).ToList();
            if (result.IsNullOrEmpty())
            {
                // Reached when nothing qualifies, for example when every row is unchecked or past
                // its time limit.
                Toast.Show("没有可展期的合约");
                return;
            }

            ExPeriodConfirmView window = new ExPeriodConfirmView();
            window.Owner = Application.Current.MainWindow;
            ((ExPeriodConfirmViewModel)window.DataContext).Content = result;
            window.ShowDialog();
        }

        private void OnQuery(object o)
        {
            // Clearing orderIds together with ItemsSource lets records returned by this query be
            // added again.
            orderIds.Clear();
            ItemsSource.Clear();

            QueryExPeriodRequest QueryExPeriodRequest = new QueryExPeriodRequest();
            QueryExPeriodRequest.ClientID = AppointCenter.Instance.ClientID;
            AppointCenter.Instance.Request(QueryExPeriodRequest);

            // Positions is refreshed as well, for the current product if one is selected.
            OnTRXQueryRefApplyCompactRequest();
        }
    }

    /// <summary>
    /// Row model for one compact record in Positions, built by OnRefApplyCompactList.
    /// </summary>
    public class ExPeriodItem : BaseViewModel, ICloneable
    {
        public ExPeriodItem(RefApplyCompact content)
        {
            Content = content;
            Account = DataCoach.Instance.GetAccount(content.Account);

            // Symbols starting with 3 or 688 stay valid while at least one day remains before
            // ValidDate, and all other symbols need three days. With ValidDate 2.5 days ahead, a
            // 688 symbol is valid and a 600 symbol is not.
            if (content.Symbol.StartsWith("3") || content.Symbol.StartsWith("688"))
            {
                IsMain = false;
                if ((ValidDate - DateTime.Now).TotalDays < 1)
                {
                    IsValid = false;
                }
                else
                {
                    IsValid = true;
                }
            }
            else
            {
                IsMain = true;
                if ((ValidDate - DateTime.Now).TotalDays < 3)
                {
                    IsValid = false;
                }
                else
                {
                    IsValid = true;
                }
            }
        }

        bool isMain;
        public bool IsMain
        {
            get { return isMain; }
            set { Set(() => IsMain, ref isMain, value); }
        }

        RefApplyCompact content;
        public RefApplyCompact Content
        {
            get { return content; }
            set { Set(() => Content, ref content, value); }
        }

        CsrAccount account;
        public CsrAccount Account
        {
            get { return account; }
            set { Set(() => Account, ref account, value); }
        }

        bool isValid;
        public bool IsValid
        {
            get { return isValid; }
            set
            {
                Set(() => IsValid, ref isValid, value);
                // Setting IsValid also overwrites IsChecked, so valid rows start checked and
                // invalid ones unchecked. A later user change to IsChecked is kept until IsValid
                // is set again.
                if (isValid)
                {
                    IsChecked = true;
                }
                else
                {
                    IsChecked = false;
                }
            }
        }

        string remark;
        public string Remark
        {
            get { return remark; }
            set { Set(() => Remark, ref remark, value); }
        }

        bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set { Set(() => IsChecked, ref isChecked, value); }
        }

        public TRXCreditPositionType CreditPositionType
        {
            get { return com.galretra.api.impl.Utils.Convert(Content.CreditPositionType); }
        }

        public TRXRefSourceType RefSourceType
        {
            // The raw numeric fields are cast straight to the enums with no range check.
            get { return (TRXRefSourceType)Content.RefSourceType; }
        }

        public TRXRefCompactType RefCompactType
        {
            get { return (TRXRefCompactType)Content.RefCompactType; }
        }

        public TRXRefType RefType
        {
            get { return (TRXRefType)Content.RefType; }
        }

        public TRXRefCompactStatus RefCompactStatus
        {
            get { return (TRXRefCompactStatus)Content.RefCompactStatus; }
        }

        public DateTime CreateDate
        {
            get { return com.galretra.api.impl.Utils.ToDateTimeFromYYYYMMdd(Content.CreateDate); }
        }

        public DateTime ValidDate
        {
            // Parsed from the yyyyMMdd value on each read, and used by the constructor for the
            // validity rule.
            get { return com.galretra.api.impl.Utils.ToDateTimeFromYYYYMMdd(Content.ValidDate); }
        }

        public CsrProduct Product
        {
            // Looked up on each read. When the account is unknown, product id 0 is requested.
            get { return DataCoach.Instance.GetProduct(DataCoach.Instance.GetAccount(Content.Account)?.ProductID ?? 0); }
        }

        public EX_Stock Stock
        {
            get { return DataCoach.Instance.GetStock(Content.Symbol, Content.Destination); }
        }


        double rate;
        public double Rate
        {
            get { return rate; }
            set { Set(() => Rate, ref rate, value); }
        }

        int expire;
        public int Expire
        {
            get { return expire; }
            set { Set(() => Expire, ref expire, value); }
        }

        public object Clone()
        {
            // Shallow copy: value fields are duplicated, while the Content and Account references
            // are shared.
            return this.MemberwiseClone();
        }
    }
}
