/*
 * Loads the status-change history of one order and shows only the rows that belong to the selected
 * customer and match every filter field. FilterCommand and the CsrCustomer setter both call
 * DoFilter, which empties the cache and asks HttpChannel for the history of the order number typed
 * into the filter. The reply arrives through a MessageHub subscription on the UI thread, where
 * OnTraOrderStatusHisList appends it, filters it and rebuilds OrderStatusHisCollection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Framework;
using Prism.Events;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcOrderStatusHistoryView实现逻辑
    /// </summary>
    public class UcOrderStatusHisViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds the rows received since the last DoFilter, each reply sorted by ChangeTime; the
        /// displayed collection is always recomputed from it.
        /// </summary>
        private readonly List<TraOrderStatusHis> allTraOrderStatusHisList = new List<TraOrderStatusHis>();
        private CsrCustomer csrCustomer;
        private DispatcherObservableCollection<TraOrderStatusHis> orderStatusHisCollection = new DispatcherObservableCollection<TraOrderStatusHis>();
        private TraOrderStatusHis selectedOrderStatusHis;

        /// <summary>
        /// 构建订单状态历史视图
        /// </summary>
        public UcOrderStatusHisViewModel()
        {
            FilterCommand = new RelayCommand(() =>
                {
                    // The order-number filter is required; without it no request is sent and the
                    // current rows stay on screen.
                    if (FilterList.FirstOrDefault(i => i.Name == "订单编号").Value.IsEmpty())
                    {
                        Toast.Show("[订单编号]不能为空");

                        return;
                    }

                    DoFilter();
                });

            InitProperty();
            InitPubSub();
        }

        public CsrCustomer CsrCustomer
        {
            get => csrCustomer;
            set
            {
                // Changing the customer re-requests the history, so the shown rows follow the new
                // customer once the reply arrives.
                Set(() => CsrCustomer, ref csrCustomer, value);
                DoFilter();
            }
        }

        public RelayCommand FilterCommand { get; set; }
        public List<Filter> FilterList { get; set; }

        public DispatcherObservableCollection<TraOrderStatusHis> OrderStatusHisCollection
        {
            get => orderStatusHisCollection;
            set => Set(() => OrderStatusHisCollection, ref orderStatusHisCollection, value);
        }

        public TraOrderStatusHis SelectedOrderStatusHis
        {
            get => selectedOrderStatusHis;

            set => Set(() => SelectedOrderStatusHis, ref selectedOrderStatusHis, value);
        }

        private void DoFilter()
        {
            // Clearing first keeps rows of an earlier order from mixing with the coming reply;
            // with an empty order number the cache is emptied but nothing is requested or redrawn.
            allTraOrderStatusHisList.Clear();

            string orderNumber = FilterList.FirstOrDefault(i => i.Name == "订单编号").Value;

            if (!orderNumber.IsEmpty())
            {
                HttpChannel.GetTraOrderStatusHis(orderNumber, nameof(UcOrderStatusHisViewModel));
            }
        }

        private void InitProperty()
        {
            // One Filter per property that carries a FilterAttribute, named by its Description;
            // properties without the attribute get a null Name and are dropped.
            FilterList = typeof(TraOrderStatusHis).GetProperties()
                .Select(i => new Filter
                    {Name = i.GetCustomAttribute<FilterAttribute>(true)?.Description, PropertyName = i.Name})
                .Where(i => i.Name != null).ToList();
        }

        private void InitPubSub()
        {
            MessageHub.SubNetMsg<NetData<List<TraOrderStatusHis>>>(OnTraOrderStatusHisList, ThreadOption.UIThread);

            DoFilter();
        }

        private void OnTraOrderStatusHisList(NetData<List<TraOrderStatusHis>> obj)
        {
            if (obj != null && obj.Data != null)
            {
                allTraOrderStatusHisList.AddRange(obj.Data.OrderBy(i => i.ChangeTime));
            }

            // A row is kept only if its UserID belongs to a CsrUser of the selected customer; with
            // no customer every row is dropped.
            IEnumerable<TraOrderStatusHis> allTraOrderStatusHis =
                allTraOrderStatusHisList.Where(i => CsrCustomer != null && DataCoach.Instance.GetDataList<CsrUser>()
                    .Where(j => j.CustomerID == CsrCustomer.CustomerID)
                    .Contains(j => j.UserID == i.UserID));

            OrderStatusHisCollection = allTraOrderStatusHis
                .Where(i =>
                {
                    bool isFilter = true;

                    foreach (Filter item in FilterList)
                    {
                        PropertyInfo propertyInfo = i.GetType().GetProperty(item.PropertyName);

                        // Case-insensitive substring test that must hold for every filter: e.g.
                        // Value "ab" keeps a row whose property reads "xABy".
                        isFilter &= (propertyInfo.FastGetValue(i)).ToString().ToUpper()
                            .Contains(item.Value.ToUpper());
                    }

                    return isFilter;
                }).ToDispatcherObservableCollection();
        }
    }
}
