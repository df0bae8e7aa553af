/*
 * Feeds a monitoring panel with three lists (account connections, client logins and risk
 * warnings), each narrowed to the selected customer. The constructor subscribes to DataCoach
 * pushes. Each monitor handler rebuilds its list from the pushed items, keeps only those whose
 * account or user belongs to SelectedCsrCustomer, and wraps them in display models. Choosing a
 * customer, whether directly, through a new customer list or through SearchUser, sends an HTTP
 * query for the monitor type picked by SelectedIndex and hands the customer to the
 * order-status-history view model. Changing SelectedLoginStatus re-filters logins from DataCoach's
 * cached list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using com.galretra.api.impl;

namespace GALRETRA.UI.Controls
{
    public class UcAccountConnViewModel : BaseViewModel
    {
        public UcAccountConnViewModel()
        {
            // Created before the subscriptions so that a customer selected by a later push can be
            // passed on to it.
            UcOrderStatusHisViewModel = new UcOrderStatusHisViewModel();
            LoginStatuses = this.Enums<LoginStatus>();
            // Until a customer is selected, the monitor handlers below produce empty lists,
            // because their filters require SelectedCsrCustomer to be non-null.
            DataCoach.Instance.SubEvent<CsrCustomer>(OnCsrCustomer);
            DataCoach.Instance.SubEvent<Mon_AccountConn>(OnMon_AccountConn);
            DataCoach.Instance.SubEvent<Mon_ClientLogin>(OnMon_ClientLogin);
            DataCoach.Instance.SubEvent<Mon_RiskWarningMsg>(OnMon_RiskWarningMsg);
            // Reconnect is enabled only for rows whose state is AccountDisconnected. A null row
            // leaves it disabled.
            ReConnetTradeUnit = new RelayCommand<AccountConnModel>(DoReConnetTradeUnit, arg => arg?.Content.State == com.cytatix.jalratra.common.netcomm.proto.AccountConnState.AccountDisconnected);

        }

        /// <summary>
        /// 确定options
        /// </summary>
        int selectedIndex;
        /// <summary>
        /// Chooses which query a customer change sends: 0 sends risk warnings, 1 sends client login
        /// status, 2 sends account connection state, and any other value sends none. Setting the
        /// index alone sends no query.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { Set(() => SelectedIndex, ref selectedIndex, value); }
        }


        /// <summary>
        /// 客户下拉
        /// </summary>
        IEnumerable<CsrCustomer> csrCustomerList;
        public IEnumerable<CsrCustomer> CsrCustomerList
        {
            get { return csrCustomerList; }
            set
            {
                Set(() => CsrCustomerList, ref csrCustomerList, value);
                // Replacing the list selects its first entry, which sends the query for the
                // current index. A null or empty list leaves the selection null.
                SelectedCsrCustomer = value?.FirstOrDefault();
            }
        }

        /// <summary>
        /// 登录状态筛选
        /// </summary>
        public IEnumerable<LoginStatus> LoginStatuses { get; set; }

        /// <summary>
        /// 交易单元连接
        /// </summary>
        IEnumerable<AccountConnModel> monAccountConnList;
        public IEnumerable<AccountConnModel> MonAccountConnList
        {
            get { return monAccountConnList; }
            set { Set(() => MonAccountConnList, ref monAccountConnList, value); }
        }
        /// <summary>
        /// 客户端登录
        /// </summary>
        IEnumerable<ClientLoginModel> monClientLoginList;
        public IEnumerable<ClientLoginModel> MonClientLoginList
        {
            get { return monClientLoginList; }
            set { Set(() => MonClientLoginList, ref monClientLoginList, value); }
        }
        /// <summary>
        /// 风险报警
        /// </summary>
        IEnumerable<RiskWarningMsgModel> monRiskWarningMsgList;
        public IEnumerable<RiskWarningMsgModel> MonRiskWarningMsgList
        {
            get { return monRiskWarningMsgList; }
            set { Set(() => MonRiskWarningMsgList, ref monRiskWarningMsgList, value); }
        }
        public RelayCommand<AccountConnModel> ReConnetTradeUnit { get; set; }
        /// <summary>
        /// Sends the row's account number, cast to int, to the reconnect call. The command's
        /// can-execute check limits this to disconnected rows.
        /// </summary>
        private void DoReConnetTradeUnit(AccountConnModel obj)
        {
            HttpChannel.ReconnectTradeUnit((int)obj.Content.Account);
        }


        //客户端登录选中的数据Model
        ClientLoginModel selectedClientLoginModel;
        public ClientLoginModel SelectedClientLoginModel
        {
            get { return selectedClientLoginModel; }
            set { Set(() => SelectedClientLoginModel, ref selectedClientLoginModel, value); }
        }

        CsrCustomer selectedCsrCustomer;
        public CsrCustomer SelectedCsrCustomer
        {
            get { return selectedCsrCustomer; }
            set
            {
                // A null selection falls back to the first customer, so the selection is null only
                // while the list is null or empty.
                if (value == null)
                    value = CsrCustomerList?.FirstOrDefault();
                Set(() => SelectedCsrCustomer, ref selectedCsrCustomer, value);
                if (value != null)
                {
                    // Only the current index's message type is requested. For example, index 1
                    // with customer 7 asks for client login status for customer 7.
                    switch (SelectedIndex)
                    {
                        case 0:
                            HttpChannel.QueryMonitorMessage(TRXMonitorMessageType.RiskWarningMsgType, customerId: value.CustomerID); break;
                        case 1:
                            HttpChannel.QueryMonitorMessage(TRXMonitorMessageType.ClientLoginStatusType, customerId: value.CustomerID);
                            break;
                        case 2:
                            HttpChannel.QueryMonitorMessage(TRXMonitorMessageType.AccountConnStateMsgType, customerId: value.CustomerID);
                            break;
                    }
                    // The monitor lists refresh only when the matching push arrives, not here.
                    if (UcOrderStatusHisViewModel != null)
                    {
                        UcOrderStatusHisViewModel.CsrCustomer = value;
                    }
                }
            }
        }


        /// <summary>
        /// 登录状态
        /// </summary>
        LoginStatus selectedLoginStatus;
        public LoginStatus SelectedLoginStatus
        {
            get { return selectedLoginStatus; }
            set
            {
                Set(() => SelectedLoginStatus, ref selectedLoginStatus, value);
                // The status filter is applied inside OnMon_ClientLogin, so the cached logins are
                // run through it again to reflect the new status.
                OnMon_ClientLogin(DataCoach.Instance.GetDataList<Mon_ClientLogin>());
            }
        }

        /// <summary>
        /// 订单历史
        /// </summary>
        public UcOrderStatusHisViewModel UcOrderStatusHisViewModel { get; set; }


        /// <summary>
        /// 搜索
        /// </summary>
        string searchUser;
        public string SearchUser
        {
            get { return searchUser; }
            set
            {
                Set(() => SearchUser, ref searchUser, value);
                // Text that converts to zero or less causes no lookup and leaves the selections
                // unchanged.
                var user_id = value.ToInt32();
                if (user_id > 0)
                {
                    var user = DataCoach.Instance.GetUser(user_id);
                    if (user != null)
                    {
                        // If the user's customer is not in the list, the null result falls back to
                        // the first customer. The login row is then searched in the current login
                        // list.
                        SelectedCsrCustomer = CsrCustomerList?.FirstOrDefault(i => i.CustomerID == user.CustomerID);
                        SelectedClientLoginModel = MonClientLoginList?.FirstOrDefault(i => i.Content.UserID == user.UserID);
                    }

                }
            }
        }




        private void OnCsrCustomer(List<CsrCustomer> obj)
        {
            // Sorted by GroupID, so the property setter selects the customer with the lowest
            // GroupID.
            CsrCustomerList = obj.OrderBy(i => i.GroupID).ToList();
        }
        private void OnMon_AccountConn(List<Mon_AccountConn> obj)
        {
            // A connection is kept only if its Account equals an AccountID of one of the selected
            // customer's CsrAccount records. GroupID comes from the SysTradeProcess with the same
            // ProcessCode, or 0 if there is none.
            MonAccountConnList = obj
                .Where(i => SelectedCsrCustomer != null && DataCoach.Instance.GetDataList<CsrAccount>().Where(j => j.CustomerID == SelectedCsrCustomer.CustomerID).Contains(j => j.AccountID == i.Account))
                .Select(i => new AccountConnModel()
                {
                    Content = i,
                    GroupID = DataCoach.Instance.GetDataList<SysTradeProcess>().FirstOrDefault(j => j.ProcessCode == i.ProcessCode)?.GroupID ?? 0
                })
                .ToDispatcherObservableCollection();
        }
        private void OnMon_ClientLogin(List<Mon_ClientLogin> obj)
        {
            // Logins must have the selected status and belong to a user of the selected customer.
            // Each row gets the client connections whose SessionToken equals its UserToken,
            // ordered by ClientID. Rows are ordered by UserID, with the newest login first within
            // each user.
            MonClientLoginList = obj
                .Where(i => i.LoginStatus == SelectedLoginStatus && SelectedCsrCustomer != null && DataCoach.Instance.GetDataList<CsrUser>().Where(j => j.CustomerID == SelectedCsrCustomer.CustomerID).Contains(j => j.UserID == i.UserID))
                .Select(i => new ClientLoginModel
                {
                    Content = i,
                    ClientConnModelList = DataCoach.Instance.GetDataList<Mon_ClientConn>().Where(j => j.SessionToken == i.UserToken).Select(j => new ClientConnModel() { Content = j }).OrderBy(j => j.Content?.ClientID).ToList()
                })
                .OrderBy(i => i.Content?.UserID)
                .ThenByDescending(i => i.Content?.LoginTime)
                .ToList();
        }
        private void OnMon_RiskWarningMsg(List<Mon_RiskWarningMsg> obj)
        {
            // ClientID is compared against the selected customer's UserIDs. GroupID is resolved
            // from ProcessCode the same way as for connections, defaulting to 0.
            MonRiskWarningMsgList = obj
                //区分显示管理员监控信息  这里推送的是针对个人的风控报警所以需要与客户端登录UserID匹配
                .Where(i => SelectedCsrCustomer != null && DataCoach.Instance.GetDataList<CsrUser>().Where(j => j.CustomerID == SelectedCsrCustomer.CustomerID).Contains(j => j.UserID == i.ClientID))
                .Select(i => new RiskWarningMsgModel()
                {
                    Content = i,
                    GroupID = DataCoach.Instance.GetDataList<SysTradeProcess>().FirstOrDefault(j => j.ProcessCode == i.ProcessCode)?.GroupID ?? 0
                })
                .ToDispatcherObservableCollection();
        }
    }
}
