/*
 * Lets the user start the two-market cash balance task for many accounts at once. Construction
 * builds one item per cached CsrAccount with default parameters and wraps each in a checked
 * CheckData row. A background task then overlays parameters saved in the durable SQLite table. On
 * confirm, Check validates only the checked rows, and each checked row sends a start instruction
 * through HttpChannel. The window is then closed through OnCancelAction, and every item is written
 * back to the table on a background task, keyed by the account as a string.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using Newtonsoft.Json;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// 多市资金调拨一键修改
	/// </summary>
	public class AutoTransferAllEditViewModel : NotifyPropertyChanged
	{
        #region Property

		/// <summary>
		/// Items built by InitAccounts. GetLocalCache updates them in place and Save serializes
		/// them, while OnSure reads parameters from the Content of the checked Accounts rows.
		/// </summary>
		List<AutoTransferAllItem> autoTransferAllItems = new List<AutoTransferAllItem>();

		private List<GALRETRA.UI.Structs.CheckData<AutoTransferAllItem>> accounts;
		/// <summary>
		/// Created lazily so Check and OnSure can count and filter it even when InitAccounts
		/// returned early with no cached accounts.
		/// </summary>
		public List<GALRETRA.UI.Structs.CheckData<AutoTransferAllItem>> Accounts
		{
			get
			{
				if(accounts == null)
				{
					accounts = new List<GALRETRA.UI.Structs.CheckData<AutoTransferAllItem>>();
				}
				return accounts;
			}
			set
			{
				Set(() => Accounts, ref accounts, value);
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

        public ICommand SureCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public Action OnCancelAction;

        #endregion

        public AutoTransferAllEditViewModel()
        {
            SureCommand = new DelegateCommand<object>(OnSure);
            CancelCommand = new DelegateCommand<object>(OnCancel);

			// Creates the parameter table so that the GetLocalCache query and the Save writes have
			// a table to use.
			SqliteHelper.Instance(DBFileType.Durable).CreateTable<AutoTransferAllItemTable>();

			InitAccounts();
			// Starts after InitAccounts so there are items to overlay. It changes item properties
			// off the UI thread, after Accounts has already been built.
			System.Threading.Tasks.Task.Run(()=> {
				GetLocalCache();
			});

			//资金类别
			SelfPeerSystemTypes = LinqExtend.Enums<SelfPeerSystemType>(this).ToList();
        }

		private void InitAccounts()
		{
			var cachedAccounts = DataCoach.Instance.GetData<CsrAccount>();
			// With no cached accounts, both lists stay empty and Check reports that no account is
			// selected.
			if(cachedAccounts.Count() == 0)
			{
				return;
			}
			foreach(var cachedAccount in cachedAccounts)
			{
				var autoTransferAllItem = new AutoTransferAllItem();
				autoTransferAllItem.Account = cachedAccount.AccountID;
				// The defaults of 60 seconds and 10000 equal the minimums in Check, which rejects
				// only smaller values, so an untouched row passes.
				autoTransferAllItem.Interval = 60;
				autoTransferAllItem.DiffThreshold = 10000;
				autoTransferAllItem.MinAmountSystem = SelfPeerSystemType.UnKnownnSelfPeerSystemType;
				autoTransferAllItem.MinAmount = 0;
				autoTransferAllItems.Add(autoTransferAllItem);
			}

			// Every account starts checked, so confirming without changes starts the task for all
			// of them.
			Accounts = autoTransferAllItems.Select(x => new GALRETRA.UI.Structs.CheckData<AutoTransferAllItem>(x) { IsChecked = true
				}).ToList();
		}

		private void GetLocalCache()
		{
			try
			{
				var locals = SqliteHelper.Instance(DBFileType.Durable).QueryList<AutoTransferAllItemTable>().ToList();
				if(locals.IsNullOrEmpty())
				{
					return;
				}

				foreach(var item in autoTransferAllItems)
				{
					// Matches on the account as a string because the table stores Account as text.
					// An account with no saved row keeps its defaults.
					var local = locals.FirstOrDefault(x => x.Account.ToString() == item.Account.ToString());
					if(local != null)
					{
						// Para holds a whole AutoTransferAllItem serialized by Save. Only the four
						// parameters are copied back, so the account number always comes from the
						// cache.
						var autoTransferAllItem = Newtonsoft.Json.JsonConvert.DeserializeObject<AutoTransferAllItem>(local.Para);
						if(autoTransferAllItem != null)
						{
							item.Interval = autoTransferAllItem.Interval;
							item.DiffThreshold = autoTransferAllItem.DiffThreshold;
							item.MinAmountSystem = autoTransferAllItem.MinAmountSystem;
							item.MinAmount = autoTransferAllItem.MinAmount;
						}
					}
				}
			}
			catch(Exception ex)
			{
				// A failed query or bad JSON is logged, and items not yet reached keep their
				// defaults.
				ShellLogger.Error(ex);
			}
		}

		private bool Check()
		{
			string msg = string.Empty;
			// Rules run in order and only the first failure is shown, checking only checked rows.
			// Example: if one checked row has Interval 30 and another is valid, the interval
			// message is shown and nothing is sent.
			if(Accounts.Count(x => x.IsChecked) == 0)
			{
				msg = "请选择资金账号";
			}
			else if(Accounts.Any(x => x.IsChecked && x.Content.Interval < 60))
			{
				msg = "间隔应大于60秒";
			}
			else if(Accounts.Any(x => x.IsChecked && x.Content.DiffThreshold < 10000))
			{
				msg = "平衡差额阈值应大于10000元";
			}
			if(string.IsNullOrWhiteSpace(msg))
			{
				return true;
			}
			Toast.Show(msg);
			return false;
		}

        private void OnSure(object o)
        {
			if(!Check())
			{
				return;
			}

			var accounts = Accounts.Where(x => x.IsChecked).Select(x=>x.Content).ToList();
			foreach(var account in accounts)
			{
				// Sends one start request per checked account, each with that row's threshold,
				// interval, minimum-amount system and minimum amount.
				HttpChannel.TwoMarketAccountCashBalanceInstrument(account.Account, account.DiffThreshold, account.Interval, com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.CashBalanceTaskActionStart, account.MinAmountSystem,account.MinAmount);
			}
			OnCancel(null);
			System.Threading.Tasks.Task.Run(() => {
				// Persists every item, checked or not, so the next open restores all rows.
				Save();
			});
			Toast.Show("指令已发送");
		}

        private void Save()
        {
			try
			{
				List<AutoTransferAllItemTable> autoTransferAllItemTables = new List<AutoTransferAllItemTable>();
				foreach(var autoTransferAllItem in autoTransferAllItems)
				{
					try
					{
						// A serialization failure drops only that account from the save.
						var local = new AutoTransferAllItemTable();
						local.Account = autoTransferAllItem.Account.ToString();
						local.Para = Newtonsoft.Json.JsonConvert.SerializeObject(autoTransferAllItem);
						autoTransferAllItemTables.Add(local);
					}
					catch(Exception ex)
					{
						ShellLogger.Error(ex);
					}
				}

				// Removes the existing rows before adding them again, since Account is the primary
				// key and re-inserting an existing account would conflict. If this step throws,
				// AddList is skipped and the error is only logged.
				SqliteHelper.Instance(DBFileType.Durable).DeleteList(autoTransferAllItemTables);
				SqliteHelper.Instance(DBFileType.Durable).AddList(autoTransferAllItemTables);
			}
			catch(Exception ex)
			{
				ShellLogger.Error(ex);
			}
		}

		private void OnCancel(object o)
        {
            // OnCancelAction is assigned by the hosting view; if it is left unset, neither confirm
            // nor cancel closes anything.
            if (OnCancelAction != null)
            {
                OnCancelAction();
            }
        }
	}
}
