/*
 * Queries one day's risk warning messages for the selected customer and shows them as rows,
 * filtered by account text. A search clears the cached reply batches, sends the history request
 * and stores the returned request ID. Batches arriving through the DataCoach subscription are
 * cached in Coach and turned into rows only when their RequestId matches that ID. The batch
 * flagged IsLast republishes the rows and releases the loading view. Changing the filter rebuilds
 * the rows from the cached batches without sending a new request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api.impl;

namespace GALRETRA.UI.Controls
{
    public class UcSystemHistoryRiskVM : BaseSysQueryViewModel<RiskWarningMsgModel>
    {
        private long queryMonitorMessageID;

        #region 构造函数
        public UcSystemHistoryRiskVM()
        {
            // Only the first callback argument, the message list, is passed on.
            GALRETRA.UI.Framework.DataCoach.Instance.SubSingleEvent<com.cytatix.jalratra.common.netcomm.proto.RiskWarningMsgList>((a1, a2) => { OnRiskWarningMsgList(a1); }, true);
        }
        #endregion

        #region
        public override string ExportName
        {
            get { return "风控预警"; }
        }

        public long RequestID { get; private set; }
        #endregion

        #region Work Function

        /// <summary>
        /// Rows are keyed by their account number.
        /// </summary>
        public override object KeySelector(RiskWarningMsgModel arg)
        {
            return arg.Content.Account;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // With a selected customer whose ID is nonzero, only that customer's accounts are
            // kept, so customer 7 keeps accounts with CustomerID 7. With no customer or ID 0, all
            // accounts are kept.
            var accountList = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) != 0 ? SelectedCustomer?.CustomerID == i?.CustomerID : true).ToList();
            // A blank account named "全部" heads the list and becomes the default selection below.
            accountList.Insert(0, new CsrAccount { AccountName = "全部" });
            CsrAccountList = accountList.ConvertAll(i => new KeyValuePair<CsrAccount, System.Windows.Visibility>(i, System.Windows.Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            // Clearing the cache first keeps FilterChange from replaying batches of an earlier
            // search.
            Coach.Clear();
            ItemsSource = new List<RiskWarningMsgModel>();
            // SelectedDate is both start and end, so one day is queried; a missing customer is
            // sent as 0. Only a positive request ID counts as success.
            queryMonitorMessageID = HttpChannel.QueryMonitorMessageHistory(TRXMonitorMessageType.RiskWarningMsgType, SelectedDate, SelectedDate, 0, SelectedCustomer?.CustomerID ?? 0);
            return queryMonitorMessageID > 0;
        }

        protected override void FilterChange(string filter)
        {
            // Replayed batches pass true so they are turned into rows without being cached a
            // second time.
            ItemsSource.Clear();
            foreach (var i in Coach.Cast<com.cytatix.jalratra.common.netcomm.proto.RiskWarningMsgList>())
                OnRiskWarningMsgList(i, true);
        }

        #endregion

        #region 业务逻辑方法
        private void OnRiskWarningMsgList(com.cytatix.jalratra.common.netcomm.proto.RiskWarningMsgList obj,bool isRefrush=false)
        {
            // Only live batches for the current request are cached.
            if (!isRefrush && obj.RequestId == queryMonitorMessageID)
            {
                Coach.Add(obj);
            }
            // Batches from an earlier request, or ones without messages, add no rows.
            if (obj.Messages != null && obj.RequestId == queryMonitorMessageID)
            {
                // Filter is a substring test on the account number, so "12" keeps accounts 1200
                // and 312.
                ItemsSource.AddRange(obj.Messages.Where(i => i.Account.ToString().Contains(Filter)).Select(i =>new RiskWarningMsgModel
                {
                    Content = new Mon_RiskWarningMsg()
                    {
                        Account = i.Account,
                        ClientID = i.ClientId,
                        ClOrdID = i.ClOrdId,
                        MsgTime = i.MsgTime.ToDateTimeExact(default(DateTime), "yyyyMMddTHH:mm:ss"),
                        MsgUID = i.MsgId,
                        OrderID = i.OrderId,
                        ProcessCode = i.ProcessCode,
                        WarningMsg = i.WarningMsg
                    }
                }));
            }
            // This check doesn't look at RequestId, so the last batch of any request republishes
            // the rows and ends loading.
            if (obj.IsLast)
            {
                // Assigns a new list so that a change notification is raised after the in-place
                // appends.
                ItemsSource = ItemsSource.ToList();
                LoadingView.Release("SearchCommand");
            }
        }

        #endregion
    }
}
