/*
 * Shows the risk-warning message history for one chosen day. A search clears the cached batches
 * and the grid, sends a history query and keeps the returned request id. Result batches then
 * arrive through the DataCoach subscription, and only those carrying that id are cached in Coach
 * and turned into rows. Rows are filtered by account text, and warnings whose text starts with
 * "T0" are left out. Changing the filter replays the cached batches instead of querying again.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Structs;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GALRETRA.UI.CSS;
using ClosedXML.Excel;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using GALRETRA.UI.Net;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcHistoryRisk.xaml 的交互逻辑
    /// </summary>
    public partial class UcHistoryRisk : UserControl
    {
        public UcHistoryRisk()
        {
            InitializeComponent();
            this.DataContext = new UcHistoryRiskVM(datagrid);
        }
    }
    public class UcHistoryRiskVM : BaseHistoryViewModel<RiskWarningMsgModel>
    {
        public UcHistoryRiskVM(DataGrid dataGrid):base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<RiskWarningMsgList>((list, op) => OnRiskWarningMsgList(list, false), true);
        }

        public override object KeySelector(RiskWarningMsgModel arg)
        {
            return arg.Content.Account;
        }

        /// <summary>
        /// Request id of the latest history query. Incoming batches are matched against it, so
        /// results of an earlier search are ignored once a new one is sent.
        /// </summary>
        long queryMonitorMessageID;

        public override string ExportName
        {
            get { return "风控预警"; }
        }

        public long RequestID { get; private set; }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // With no customer, or customer id 0, every account is kept; otherwise only that
            // customer's accounts are kept. An entry named "全部" is then put first and becomes the
            // default selection.
            var list = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            list.Insert(0, new CsrAccount() { AccountName = "全部" });
            // Only index 0, the inserted entry, gets Collapsed. For example, with two real
            // accounts the visibilities are Collapsed, Visible, Visible.
            CsrAccountList = list.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, list.IndexOf(i) == 0 ? Visibility.Collapsed : Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }
        
        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<RiskWarningMsgModel>();
            // The request covers only the selected day; no customer selected sends 0 (all).
            queryMonitorMessageID = HttpChannel.QueryMonitorMessageHistory(TRXMonitorMessageType.RiskWarningMsgType, SelectedDate, SelectedDate, 0, SelectedCustomer?.CustomerID ?? 0);
            // A non-positive id is reported to the caller as a failed search.
            return queryMonitorMessageID > 0;
        }

        protected override void FilterChange(string filter)
        {
            // Rows are rebuilt from the batches already cached. Passing true keeps those batches
            // from being added to Coach a second time.
            ItemsSource.Clear();
            foreach (var i in Coach.Cast<RiskWarningMsgList>())
            {
                OnRiskWarningMsgList(i, true);
            }
        }

        private void OnRiskWarningMsgList(RiskWarningMsgList obj, bool isRefrush = false)
        {
            // Batches from other requests are dropped; batches with no messages are cached but add
            // no rows. The IsLast check below still runs for matching and non-matching batches
            // alike.
            if (!isRefrush && obj.RequestId == queryMonitorMessageID)
            {
                Coach.Add(obj);
            }
            if (obj.Messages != null && obj.RequestId == queryMonitorMessageID)
            {
                // Contains with an empty Filter matches every account, so an empty filter shows
                // all rows. The message time is parsed with the pattern yyyyMMddTHH:mm:ss.
                ItemsSource.AddRange(obj.Messages.Where(i => i.Account.ToString().Contains(Filter))
                    .Where(i => !i.WarningMsg.StartsWith("T0"))
                    .Select(i => new RiskWarningMsgModel
                    {
                        Content = new Mon_RiskWarningMsg
                        {
                            Account = i.Account,
                            ClientID = i.ClientId,
                            ClOrdID = i.ClOrdId,
                            MsgTime = i.MsgTime.ToDateTimeExact(default(DateTime), "yyyyMMddTHH:mm:ss"),
                            MsgUID = i.MsgId,
                            OrderID = i.OrderId,
                            ProcessCode = i.ProcessCode,
                            WarningMsg = i.WarningMsg,
                        }
                    }))
                    ;

            }
            if (obj.IsLast)
            {
                // Assigning a new list re-publishes it once the last batch has arrived,
                // and the search loading indicator is then released.
                ItemsSource = ItemsSource.ToList();
                LoadingView.Release("SearchCommand");
            }
        }



    }
}
