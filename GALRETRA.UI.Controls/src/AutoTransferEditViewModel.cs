/*
 * Edits the parameters for one account and sends a single cash balance instruction. Construction
 * loads the list of minimum-amount systems, defaults the choice to the unknown value, fills
 * Accounts from the cached CsrAccount IDs and selects the first. OnSure runs Check, sends the form
 * values and ActionType through HttpChannel, closes through OnCancelAction and shows a toast.
 * Unlike the multi-account editor, it saves nothing locally, and the caller chooses the action
 * through ActionType.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// 多市资金调拨编辑模块ViewModel
	/// </summary>
	public class AutoTransferEditViewModel : NotifyPropertyChanged
	{
        #region Property

        /// <summary>
        /// Stays null when there are no cached accounts, because InitAccounts returns before
        /// assigning it.
        /// </summary>
        private List<int> accounts;
        /// <summary>
        /// 可选的资金账户
        /// </summary>
        public List<int> Accounts
        {
            get
            {
                return accounts;
            }
            set
            {
                Set(() => Accounts, ref accounts, value);
            }
        }

        /// <summary>
        /// Zero means no account is selected, which Check rejects.
        /// </summary>
        private int account;
        /// <summary>
        /// 账户
        /// </summary>
        public int Account
        {
            get
            {
                return account;
            }
            set
            {
                Set(() => Account, ref account, value);
            }
        }


        /// <summary>
        /// This default and the 10000 threshold below equal the minimums in Check, so an untouched
        /// form passes.
        /// </summary>
        private int interval = 60;
        /// <summary>
        /// 间隔（每多少秒进行一次检测），单位：秒
        /// </summary>
        public int Interval
        {
            get
            {
                return interval;
            }
            set
            {
                Set(() => Interval, ref interval, value);
            }
        }

        private double diffThreshold = 10000;
        /// <summary>
        /// 平衡差额阈值，不调拨额度小于此值
        /// </summary>
        public double DiffThreshold
        {
            get
            {
                return diffThreshold;
            }
            set
            {
                Set(() => DiffThreshold, ref diffThreshold, value);
            }
        }


        private List<SelfPeerSystemType> selfPeerSystemTypes;
        /// <summary>
        /// 子系统类型
        /// </summary>
        public List<SelfPeerSystemType> SelfPeerSystemTypes
        {
            get
            {
                return selfPeerSystemTypes;
            }
            set
            {
                Set(() => SelfPeerSystemTypes, ref selfPeerSystemTypes, value);
            }
        }

        private SelfPeerSystemType selfPeerSystemType;
        /// <summary>
        /// 最低保留资金市
        /// </summary>
        public SelfPeerSystemType SelfPeerSystemType
        {
            get
            {
                return selfPeerSystemType;
            }
            set
            {
                Set(() => SelfPeerSystemType, ref selfPeerSystemType, value);
            }
        }


        private double minAmount;
        /// <summary>
        /// 最低保留金额
        /// </summary>
        public double MinAmount
        {
            get
            {
                return minAmount;
            }
            set
            {
                Set(() => MinAmount, ref minAmount, value);
            }
        }

        public ICommand SureCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public Action OnCancelAction;


        /// <summary>
        /// Not assigned in this class. If the caller leaves it unset, the enum's default value is
        /// sent.
        /// </summary>
        public CashBalanceTaskActionType ActionType { get; set; }
        #endregion

        public AutoTransferEditViewModel()
        {
            SureCommand = new DelegateCommand<object>(OnSure);
            CancelCommand = new DelegateCommand<object>(OnCancel);

            SelfPeerSystemTypes = LinqExtend.Enums<SelfPeerSystemType>(this).ToList();
            // Check does not require a specific system, so the unknown value can be sent.
            SelfPeerSystemType = SelfPeerSystemType.UnKnownnSelfPeerSystemType;

            InitAccounts();
        }

        private void InitAccounts()
        {
            var accounts = DataCoach.Instance.GetData<CsrAccount>();
            if (accounts.Count() == 0)
            {
                return;
            }
            List<int> cachedAccounts = new List<int>();
            foreach (var account in accounts)
            {
                cachedAccounts.Add(account.AccountID);
            }
            Accounts = cachedAccounts;

            // Cannot throw here because the empty case returned above. The first cached account is
            // preselected.
            Account = Accounts.First();
        }

        private bool Check()
        {
            string msg = string.Empty;
            // Rules run in order and only the first failure is shown. Example: Account 5, Interval
            // 30 and DiffThreshold 500 report only the interval message.
            if (Account == 0)
            {
                msg = "请选择资金账号";
            }
            else if (interval < 60)
            {
                msg = "间隔应大于60秒";
            }
            else if (DiffThreshold < 10000)
            {
                msg = "平衡差额阈值应大于10000元";
            }
            else if (MinAmount < 0)
            {
                msg = "请输入保留的最低金额";
            }
            if (string.IsNullOrWhiteSpace(msg))
            {
                return true;
            }
            Toast.Show(msg);
            return false;
        }

        private void OnSure(object o)
        {
            if (!Check())
            {
                return;
            }

            // Sends one instruction for the selected account, and the dialog closes right after
            // the call returns.
            HttpChannel.TwoMarketAccountCashBalanceInstrument(Account, DiffThreshold, Interval, ActionType, SelfPeerSystemType, MinAmount);
            OnCancel(null);
            Toast.Show("指令已发送");
        }

        private void OnCancel(object o)
        {
            if (OnCancelAction != null)
            {
                OnCancelAction();
            }
        }
    }
}
