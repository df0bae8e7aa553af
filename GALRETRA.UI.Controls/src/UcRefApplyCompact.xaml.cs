/*
 * Lists refinancing position contracts for a margin account on one day. A search clears the Coach
 * cache and the grid, queries by selected account, date and customer, and keeps the request id.
 * Batches from the DataCoach subscription are handled only when their id matches, so stale batches
 * neither add rows nor release the loading indicator. Rows are filtered on symbol text, and filter
 * changes replay the cached batches. RefApplyCompactModel wraps each raw record for binding.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Net;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcRefApplyCompact.xaml 的交互逻辑
    /// </summary>
    public partial class UcRefApplyCompact : UserControl
    {
        public UcRefApplyCompact()
        {
            InitializeComponent();
            this.DataContext = new UcRefApplyCompactViewModel(datagrid);
        }
    }
    public class UcRefApplyCompactViewModel : BaseHistoryViewModel<RefApplyCompactModel>
    {
        public UcRefApplyCompactViewModel(DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<RefApplyCompactList>((list, op) => OnRefApplyCompactList(list, false), false);
        }

        public override string ExportName
        {
            get { return "转融通头寸合约"; }
        }

        public long RequestID { get; private set; }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // Only margin accounts are offered and no catch-all entry is added. With no matching
            // account the selection holds no account, and the query then sends account 0.
            var list = obj.Where(i => ((SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID) && i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = list.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible)); ;
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }
        public override object KeySelector(RefApplyCompactModel arg)
        {
            return arg.Content.Account;
        }
        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<RefApplyCompactModel>();
            // The start and end dates are both the selected day, with the time part dropped.
            RequestID = HttpChannel.QueryRefApplyCompact(SelectedCsrAccount?.Key?.AccountID??0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0, true);
            return RequestID > 0;
        }
        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (var i in Coach.Cast<RefApplyCompactList>())
            {
                OnRefApplyCompactList(i, true);
            }
        }
        private void OnRefApplyCompactList(RefApplyCompactList obj, bool isRefrush = false)
        {
            // Every step, including caching, adding rows and the IsLast release, sits inside this
            // request-id check.
            if (obj.RequestId == RequestID)
            {
                if (!isRefrush)
                {
                    Coach.Add(obj);
                }
                if (obj.Messages != null)
                {
                    // An empty Filter matches every symbol.
                    ItemsSource.AddRange(obj.Messages.Where(i => i.Symbol.Contains(Filter)).Select(i => new RefApplyCompactModel(i)));
                }
                if (obj.IsLast)
                {
                    // Assigning a new list after the last batch raises a change notification so
                    // the grid shows everything gathered so far.
                    ItemsSource = ItemsSource.ToList();
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }
    /// <summary>
    /// Exposes the raw record's numeric codes as enum values and its yyyyMMdd fields as dates,
    /// computed again on each read. Product goes from the record's account to that account's
    /// product, using product id 0 when the account is unknown.
    /// </summary>
    public class RefApplyCompactModel
    {
        public RefApplyCompactModel(RefApplyCompact content)
        {
            Content = content;
        }
        public RefApplyCompact Content { get; set; }
        /// <summary>
        /// The credit position type goes through a conversion helper instead of a plain cast.
        /// </summary>
        public TRXCreditPositionType CreditPositionType => Utils.Convert(Content.CreditPositionType);
        public TRXRefSourceType RefSourceType => (TRXRefSourceType)Content.RefSourceType;
        public TRXRefCompactType RefCompactType => (TRXRefCompactType)Content.RefCompactType;
        public TRXRefType RefType => (TRXRefType)Content.RefType;
        public TRXRefCompactStatus RefCompactStatus => (TRXRefCompactStatus)Content.RefCompactStatus;
        public DateTime CreateDate => com.galretra.api.impl.Utils.ToDateTimeFromYYYYMMdd(Content.CreateDate);
        public DateTime ValidDate => com.galretra.api.impl.Utils.ToDateTimeFromYYYYMMdd(Content.ValidDate);
        public CsrProduct Product => DataCoach.Instance.GetProduct(DataCoach.Instance.GetAccount(Content.Account)?.ProductID ?? 0);
        /// <summary>
        /// The stock is looked up by symbol together with the destination.
        /// </summary>
        public EX_Stock Stock => DataCoach.Instance.GetStock(Content.Symbol, Content.Destination);
    }
}
