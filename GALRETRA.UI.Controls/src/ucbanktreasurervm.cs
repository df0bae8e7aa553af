/*
 * View model for moving an account's cash between the bank, the main counter and, for exchange
 * desks, the securities side, with balance and transfer history lists. Choosing CsrAccount clears
 * the three lists. For a synchronized, password-checked account, it then sends HTTP queries for
 * cash, transfer orders and transfer records, and rebuilds the allowed directions. The replies
 * arrive as DataCoach events handled by OnAccountCashReportList, OnTransferCashReport and
 * OnTransferCashRecordReportList. Each handler ignores data while no account is chosen and
 * otherwise replaces its list. ExcuteCommand sends a transfer built from CsrAccount, Amount and
 * TransferSide.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALRETRA.UI.Controls
{
    public class UcBankTreasurerVM : BaseViewModel
    {
        /// <summary>
        /// One row per main-system and sub-system balance, filled by OnAccountCashReportList.
        /// </summary>
        private DispatcherObservableCollection<DeskInfo> deskInfoCollection = new DispatcherObservableCollection<DeskInfo>();
        private double amount;
        private DispatcherObservableCollection<TraFundTransferFlow> traFundTransferFlowList = new DispatcherObservableCollection<TraFundTransferFlow>();
        private DispatcherObservableCollection<TraFundTransferOrder> traFundTransferOrderList = new DispatcherObservableCollection<TraFundTransferOrder>();
        private CsrAccount csrAccount;
        private TransferSide transferSide;
        /// <summary>
        /// Null until SetTransferSide first runs for a chosen account.
        /// </summary>
        private ObservableCollection<TransferSide> transferSideList;

        public UcBankTreasurerVM()
        {
            // Enabled only with a positive amount, a chosen account and a direction whose enum
            // value is above UnknownTransferSide. For example, Amount 0 or an unselected direction
            // keeps the button disabled.
            ExcuteCommand = new RelayCommand(() => DoExcute(), () =>
            {
                return Amount > 0 && CsrAccount != null && TransferSide > TransferSide.UnknownTransferSide;
            });
            RefreshAccountCommand = new RelayCommand(() =>
            {
                // Sends the cash query again; the reply is handled by OnAccountCashReportList.
                HttpChannel.QueryUnderlyingAccountCash(CsrAccount.AccountID);
            }, () => CsrAccount != null);
            RefreshFlowCommand = new RelayCommand(() =>
            {
                HttpChannel.QueryTransferCashRecord(CsrAccount.AccountID, CsrAccount.CustomerID);
            }, () => CsrAccount != null);
            // Snapshot of the accounts at construction, kept current by OnCsrAccountSingle, which
            // adds new accounts and replaces changed ones in place.
            CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>();
            DataCoach.Instance.SubSingleEvent<CsrAccount>(OnCsrAccountSingle);

            DataCoach.Instance.SubEvent<com.cytatix.jalratra.common.netcomm.proto.AccountCashReportList>(OnAccountCashReportList);
            DataCoach.Instance.SubEvent<TraFundTransferOrder>(OnTransferCashReport);
            DataCoach.Instance.SubEvent<TraFundTransferFlow>(OnTransferCashRecordReportList);
            // Supplies the paged, filtered account picker through DoAccountCallback.
            AccountCallback = new CallBackCommand(DoAccountCallback);
        }

        public CallBackCommand AccountCallback { get; set; }

        public double Amount
        {
            get { return amount; }
            set
            {
                Set(() => Amount, ref amount, value);
            }
        }

        public CsrAccount CsrAccount
        {
            get { return csrAccount; }
            set
            {
                // Assigning null stores it but leaves the old lists and directions as they were.
                Set(() => CsrAccount, ref csrAccount, value);
                if (value != null)
                {
                    DeskInfoCollection.Clear();
                    TraFundTransferOrderList.Clear();
                    TraFundTransferFlowList.Clear();
                    // Only accounts that are both data-synchronized and password-checked are
                    // queried; any other account gets a toast naming its AccountID.
                    if (value.IsDataSynchronized && value.IsPassChecked)
                    {
                        HttpChannel.QueryUnderlyingAccountCash(value.AccountID);
                        // Drops the cached orders and flows before requesting those of the new
                        // account.
                        DataCoach.Instance.ClearTable<TraFundTransferOrder>();
                        DataCoach.Instance.ClearTable<TraFundTransferFlow>();
                        HttpChannel.QueryTransferCash(value.AccountID, value.CustomerID);
                        HttpChannel.QueryTransferCashRecord(value.AccountID, value.CustomerID);
                        // SetTransferSide reads csrAccount, which Set has already updated above.
                        SetTransferSide();
                    }
                    else
                    {
                        // TransferSideList is not rebuilt on this path, so it keeps the directions
                        // of the previously chosen account.
                        DeskInfoCollection.Clear();
                        Toast.Show(string.Format("[{0}]没有通过[密码校验]或[数据同步]", value.AccountID));
                    }
                }
            }
        }

        public List<CsrAccount> CsrAccountList { get; set; }

        public DispatcherObservableCollection<DeskInfo> DeskInfoCollection
        {
            get { return deskInfoCollection; }
            set
            {
                Set(() => DeskInfoCollection, ref deskInfoCollection, value);
            }
        }

        public RelayCommand ExcuteCommand { get; set; }
        public RelayCommand RefreshAccountCommand { get; set; }

        public RelayCommand RefreshFlowCommand { get; set; }

        public DispatcherObservableCollection<TraFundTransferFlow> TraFundTransferFlowList
        {
            get { return traFundTransferFlowList; }
            set
            {
                Set(() => TraFundTransferFlowList, ref traFundTransferFlowList, value);
            }
        }

        public DispatcherObservableCollection<TraFundTransferOrder> TraFundTransferOrderList
        {
            get { return traFundTransferOrderList; }
            set
            {
                Set(() => TraFundTransferOrderList, ref traFundTransferOrderList, value);
            }
        }

        public TransferSide TransferSide
        {
            get { return transferSide; }
            set
            {
                Set(() => TransferSide, ref transferSide, value);
            }
        }

        public ObservableCollection<TransferSide> TransferSideList
        {
            get { return transferSideList; }
            set
            {
                Set(() => TransferSideList, ref transferSideList, value);
            }
        }

        /// <summary>
        /// Returns the desk with this ID, or null when DataCoach has no desk data, no account is
        /// chosen or no desk matches.
        /// </summary>
        SysDesk GetSysDesk(int deskID)
        {
            SysDesk sysDesk = null;
            IEnumerable<SysDesk> sysDesks = DataCoach.Instance.GetData<SysDesk>();
            if (sysDesks != null)
            {
                if (csrAccount != null)
                {
                    sysDesk = sysDesks.FirstOrDefault(x => x.DeskID == deskID);
                }
            }
            return sysDesk;
        }

        void SetTransferSide()
        {
            // The two main-counter directions are always offered. The two securities directions
            // are added only when the account's ProcessID leads to a process whose desk has
            // DeskType EXCH. For example, a process with DeskID 3 and desk 3 of type EXCH gives
            // four directions; otherwise there are two.
            List<TransferSide> list = new List<TransferSide> { TransferSide.BankToMainSystem, TransferSide.MainSystemToBank };
            if (csrAccount != null)
            {
                // FirstOrDefault can return null if no SysTradeProcess matches the account's
                // ProcessID, and then no desk is looked up.
                var process = DataCoach.Instance.GetDataList<SysTradeProcess>().FirstOrDefault(i => i.ProcessID == CsrAccount.ProcessID);
                var desk = process == null ? null : GetSysDesk(process.DeskID);
                if (desk != null && desk.DeskType == DeskType.EXCH)
                {
                    list.Add(TransferSide.SecuritiesToBank);
                    list.Add(TransferSide.BankToSecurities);
                }
            }
            // A new collection is assigned so that Set notifies the bound selector.
            TransferSideList = new ObservableCollection<TransferSide>(list);
        }

        /// <summary>
        /// pageNum counts from zero; with pageSize 20 and pageNum 2, the first 40 matches are
        /// skipped and matches 41 to 60 are returned. The filter is upper-cased and matches either
        /// the digits of AccountID or the upper-cased initials that Chinese2Spell.FirstPY gives for
        /// AccountName.
        /// </summary>
        private IList DoAccountCallback(string filter, int pageNum, int pageSize)
        {

            string _filter = filter?.ToUpper();
            return CsrAccountList.Where(i =>
            {
                if (!_filter.IsEmpty())
                {
                    return i.AccountID.ToString().Contains(_filter) ||
                    Chinese2Spell.FirstPY(i.AccountName).ToUpper().Contains(_filter);
                }
                return true;
            }).Skip(pageSize * pageNum).Take(pageSize).ToList();
        }

        private void DoExcute()
        {
            // The amount is always sent in CNY with BankNo "0". The cast converts TransferSide by
            // numeric value, so the local enum and the proto enum must keep the same numbering.
            HttpChannel.TransferUnderlyingCash(new com.galretra.api.impl.TRXTransferUnderlyingCash()
            {
                TradeUnit = CsrAccount.AccountID,
                Curerncy = com.cytatix.jalratra.common.netcomm.proto.Currency.Cny,
                Amount = Amount,
                Side = (com.cytatix.jalratra.common.netcomm.proto.TransferSide)TransferSide,
                BankNo = "0"
            });
        }

        private void OnAccountCashReportList(List<com.cytatix.jalratra.common.netcomm.proto.AccountCashReportList> obj)
        {
            if (CsrAccount == null)
            {
                return;
            }

            // The list is rebuilt on every report, keeping only reports whose first main-system
            // entry belongs to the chosen account.
            DeskInfoCollection.Clear();
            foreach (var item in obj.Where(i => i.MainSystems[0].Account == CsrAccount.AccountID))
            {
                // Each matching report adds two rows, main system first and then sub system, each
                // read from index 0. CurrentBalance is available plus frozen, for example 800 +
                // 200 = 1000.
                DeskInfoCollection.Add(new DeskInfo
                {
                    AccountID = item.MainSystems[0].Account,
                    SystemInfo = SystemInfo.MainSystems,
                    CurrentBalance = item.MainSystems[0].AvailableBalance + item.MainSystems[0].FrozenBalance,
                    AvailableBalance = item.MainSystems[0].AvailableBalance,
                    CsrAccount = DataCoach.Instance.GetAccount(item.MainSystems[0].Account),
                    WithdrawableBalance = item.MainSystems[0].WithdrawableBalance
                });
                DeskInfoCollection.Add(new DeskInfo
                {
                    AccountID = item.SubSystems[0].Account,
                    SystemInfo = SystemInfo.SubSystems,
                    CurrentBalance = item.SubSystems[0].AvailableBalance + item.SubSystems[0].FrozenBalance,
                    AvailableBalance = item.SubSystems[0].AvailableBalance,
                    CsrAccount = DataCoach.Instance.GetAccount(item.SubSystems[0].Account),
                    WithdrawableBalance = item.SubSystems[0].WithdrawableBalance
                });
            }
        }

        /// <summary>
        /// Upserts by AccountID and ignores the operation argument. A known account is removed and
        /// its replacement is inserted at the same index, so the list order is kept; an unknown
        /// account is appended.
        /// </summary>
        private void OnCsrAccountSingle(CsrAccount newItem, DataOp? arg2)
        {
            if (newItem == null)
            {
                return;
            }
            var item = CsrAccountList.FirstOrDefault(i => i.AccountID == newItem.AccountID);
            if (item == null)
            {
                CsrAccountList.Add(newItem);
            }
            else
            {
                var index = CsrAccountList.IndexOf(item);
                CsrAccountList.Remove(item);
                CsrAccountList.Insert(index, newItem);
            }
        }

        private void OnTransferCashRecordReportList(List<TraFundTransferFlow> list)
        {
            if (CsrAccount == null)
            {
                return;
            }

            TraFundTransferFlowList.Clear();
            list.ForEach(i =>
            {
                // Attaches the account object to each record before display.
                i.CsrAccount = DataCoach.Instance.GetAccount(i.Account);
            });
            // Shows all records, newest BusinessTime first.
            TraFundTransferFlowList.AddRange(list.OrderByDescending(i => i.BusinessTime));
        }

        private void OnTransferCashReport(List<TraFundTransferOrder> list)
        {
            if (CsrAccount == null)
            {
                return;
            }

            TraFundTransferOrderList.Clear();
            list.ForEach(i =>
            {
                i.CsrAccount = DataCoach.Instance.GetAccount(i.Account);
            });
            // Keeps only the four bank transfer directions, newest TransactTime first.
            TraFundTransferOrderList.AddRange(list.Where(i => i.Side == TransferSide.BankToMainSystem || i.Side == TransferSide.MainSystemToBank ||
            i.Side == TransferSide.BankToSecurities || i.Side == TransferSide.SecuritiesToBank).OrderByDescending(i => i.TransactTime));
        }
    }
}
