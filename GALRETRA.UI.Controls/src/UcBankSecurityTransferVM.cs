/*
 * Backs a screen for moving cash between the bank, securities and main-system accounts of a
 * selected trade unit. Choosing CsrAccount clears every view collection and, when the unit is
 * synchronized and password-checked, sends HTTP queries for its banks, underlying cash, transfer
 * orders and transfer flows. Replies come back through the DataCoach subscriptions made in the
 * constructor, and the handlers refill the collections. The commands built in InitCommand read the
 * current CsrAccount and the selected items at run time. The password dialog supplies the bank
 * password for the balance query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Structs;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using TransferSide = com.cytatix.jalratra.common.netcomm.proto.TransferSide;
using Currency = com.cytatix.jalratra.common.netcomm.proto.Currency;

namespace GALRETRA.UI.Controls
{
    public class UcBankSecurityTransferVM : BaseViewModel
    {
        #region 构造
        public UcBankSecurityTransferVM()
        {
            InitCommand();
            // Each of the four directions gets its own parameter object, so the amount and
            // password typed for one direction stay separate from the others.
            this.BankSecurityTransferParamList = new List<BankSecurityTransferParam>()
            {
                    new BankSecurityTransferParam(TransferSide.BankToSecurities),
                    new BankSecurityTransferParam(TransferSide.SecuritiesToBank),
                    new BankSecurityTransferParam(TransferSide.MainSystemToBank),
                    new BankSecurityTransferParam(TransferSide.BankToMainSystem),
            };

            // Starts from the accounts DataCoach already holds; OnCsrAccountSingle then keeps this
            // list current by adding or replacing entries by AccountID.
            this.CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>();
            DataCoach.Instance.SubSingleEvent<CsrAccount>(OnCsrAccountSingle, false);
            DataCoach.Instance.SubEvent<AccountCashReportList>(OnAccountCashReportList);//交易单元底层资金数据全量上报
            DataCoach.Instance.SubEvent<TraFundTransferOrder>(OnTransferCashReport);
            // Flow and order reports replace their whole list each time, as the handlers below
            // show.
            DataCoach.Instance.SubEvent<TraFundTransferFlow>(this.OnTransferCashRecordReportList);
            DataCoach.Instance.SubEvent<BankBalanceRecord>(OnBankBalanceRecord);
            DataCoach.Instance.SubSingleEvent<CsrBank>(this.OnSingleCsrBank, false);
        }


        public List<CsrAccount> CsrAccountList { get; set; } = new List<CsrAccount>();

        /// <summary>
        /// 旧的银转证的记录集合
        /// </summary>
        DispatcherObservableCollection<BankBalanceRecord> bankInfoCollection = new DispatcherObservableCollection<BankBalanceRecord>();

        /// <summary>
        /// 银行集合
        /// </summary>
        DispatcherObservableCollection<CsrBank> bankList = new DispatcherObservableCollection<CsrBank>();

        /// <summary>
        /// 底层资金柜台集合
        /// </summary>
        DispatcherObservableCollection<DeskInfo> deskInfoCollection = new DispatcherObservableCollection<DeskInfo>();


        /// <summary>
        /// 资金调拨记录集合
        /// </summary>
        DispatcherObservableCollection<TraFundTransferFlow> traFundTransferFlowList = new DispatcherObservableCollection<TraFundTransferFlow>();

        /// <summary>
        /// 资金调拨请求集合
        /// </summary>
        DispatcherObservableCollection<TraFundTransferOrder> traFundTransferOrderList = new DispatcherObservableCollection<TraFundTransferOrder>();
        #endregion

        #region ICommand
        public RelayCommand<BankSecurityTransferParam> BankCommand { get; set; }

        public RelayCommand AsyncBankCommand { get; set; }

        #endregion

        #region 属性
        public DispatcherObservableCollection<BankBalanceRecord> BankInfoCollection
        {
            get => bankInfoCollection;
            set => Set(() => BankInfoCollection, ref bankInfoCollection, value);
        }

        /// <summary>
        /// 对应下拉框的List
        /// </summary>
        public DispatcherObservableCollection<CsrBank> BankList { get => bankList; set => Set(() => BankList, ref this.bankList, value); }

        /// <summary>
        /// 资金调拨的方向集合
        /// </summary>
        public List<BankSecurityTransferParam> BankSecurityTransferParamList { get; set; }

        /// <summary>
        /// 选中交易单元
        /// </summary>
        CsrAccount csrAccount;

        /// <summary>
        /// Selecting a trade unit stores the value first; for a non-null unit it then clears every
        /// collection and the selected record, so data of the previous unit never stays visible.
        /// Setting null changes nothing else.
        /// </summary>
        public CsrAccount CsrAccount
        {
            get => csrAccount;

            set
            {
                this.Set(() => CsrAccount, ref this.csrAccount, value);

                if (value != null)
                {
                    this.DeskInfoCollection.Clear();
                    this.BankInfoCollection.Clear();
                    this.SelectedBankInfo = null;
                    this.TraFundTransferOrderList.Clear();
                    this.TraFundTransferFlowList.Clear();
                    this.BankList.Clear();

                    // Queries go out only when the unit is both synchronized and password-checked;
                    // otherwise a toast names the AccountID and the collections stay empty.
                    if (value.IsDataSynchronized && value.IsPassChecked)
                    {
                        // Banks come back one at a time through OnSingleCsrBank, which appends to
                        // the now empty BankList.
                        HttpChannel.GetCsrBank(value.AccountID, "");

                        // 请求交易单元底层账户资金信息
                        HttpChannel.QueryUnderlyingAccountCash(value.AccountID);

                        // 请求交易单元内资金流水记录
                        // 删除本地记录
                        DataCoach.Instance.ClearTable<TraFundTransferOrder>();  // 删除资金调拨请求列表本地记录
                        // Clearing both local tables before the new queries keeps records of the
                        // previously selected unit out of the reports that follow.
                        DataCoach.Instance.ClearTable<TraFundTransferFlow>();  // 删除资金调拨流水列表本地记录

                        // 获取新的记录
                        HttpChannel.QueryTransferCash(value.AccountID, value.CustomerID);   //请求资金调拨请求
                        HttpChannel.QueryTransferCashRecord(value.AccountID, value.CustomerID);  // 请求资金调拨流水

                    }
                    else
                    {
                        // 清空底层数据
                        this.DeskInfoCollection.Clear();

                        Toast.Show($"[{value.AccountID}]没有通过[密码校验]或[数据同步]");
                    }
                }
            }
        }

        /// <summary>
        /// 底层资金柜台集合
        /// </summary>
        public DispatcherObservableCollection<DeskInfo> DeskInfoCollection { get => deskInfoCollection; set => Set(() => DeskInfoCollection, ref this.deskInfoCollection, value); }

        public RelayCommand GetBankBalanceCommand { get; set; }

        public RelayCommand RefreshBankCommand { get; set; }

        public RelayCommand RefreshDeskCommand { get; set; }

        public RelayCommand RefreshFlowCommand { get; set; }

        /// <summary>
        /// 选中的旧银转证记录
        /// </summary>
        BankBalanceRecord selectedBankInfo;

        /// <summary>
        /// RefreshBankCommand takes the EntrustNo of this record as the request number to refresh,
        /// and can run only while it is set.
        /// </summary>
        public BankBalanceRecord SelectedBankInfo
        {
            get => selectedBankInfo;
            set => Set(() => SelectedBankInfo, ref this.selectedBankInfo, value);
        }

        /// <summary>
        /// 选中的银行
        /// </summary>
        CsrBank selectedBankOfB2S;

        /// <summary>
        /// BankCommand and GetBankBalanceCommand use this bank. OnSingleCsrBank resets it to the
        /// first bank in the list whenever a bank is added.
        /// </summary>
        public CsrBank SelectedBankOfB2S { get => selectedBankOfB2S; set => Set(() => SelectedBankOfB2S, ref this.selectedBankOfB2S, value); }

        int selectTabIndex;

        public int SelectTabIndex
        {
            get => selectTabIndex;
            set => Set(() => SelectTabIndex, ref this.selectTabIndex, value);
        }

        /// <summary>
        /// 资金调拨记录集合
        /// </summary>
        public DispatcherObservableCollection<TraFundTransferFlow> TraFundTransferFlowList { get => traFundTransferFlowList; set => Set(() => TraFundTransferFlowList, ref this.traFundTransferFlowList, value); }

        /// <summary>
        /// 资金调拨请求集合
        /// </summary>
        public DispatcherObservableCollection<TraFundTransferOrder> TraFundTransferOrderList { get => traFundTransferOrderList; set => Set(() => TraFundTransferOrderList, ref this.traFundTransferOrderList, value); }

        #endregion

        #region 方法

        /// <summary>
        /// Each execute body reads CsrAccount and the selected items when it runs. Each can-execute
        /// lambda checks for null every member its body dereferences.
        /// </summary>
        void InitCommand()
        {
            // 资金转账命令
            this.BankCommand = new RelayCommand<BankSecurityTransferParam>(param =>
            {
                // N2 formats the amount with two decimals, so 1234.5 shows as 1,234.50 under a
                // culture with comma grouping; only a Yes reply goes on to send the transfer.
                var res = MessageBoxEx.Show($"是否确认转账？\r\n交易单元：[{this.CsrAccount.AccountName}]\r\n调拨方向：[{param.TransferSideName}]\r\n转账金额：[{param.Sec2BankAmount:N2}]", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk);

                if (res != System.Windows.MessageBoxResult.Yes) return;

                // Currency is fixed to Cny, and the bank number comes from the drop-down
                // selection, not from the direction parameter.
                TRXTransferUnderlyingCash trxTransferUnderlyingCash = new TRXTransferUnderlyingCash()
                {
                    TradeUnit = this.CsrAccount.AccountID,
                    Curerncy = Currency.Cny,   //  只满足人民币
                    Amount = param.Sec2BankAmount,
                    Side = param.TransferSide,
                    BankNo = this.SelectedBankOfB2S.BankNo //选中的银行
                };

                // IsBank decides which field carries the encrypted input: BankPassword when true,
                // CashPassword otherwise. The same Password text is encrypted through the current
                // connection in both cases.
                if (param.IsBank)
                {
                    trxTransferUnderlyingCash.BankPassword = UIClient.Instance.Connection.Encrypt(param.Password);
                }
                else
                {
                    trxTransferUnderlyingCash.CashPassword = UIClient.Instance.Connection.Encrypt(param.Password);
                }

                HttpChannel.TransferUnderlyingCash(trxTransferUnderlyingCash);  //交易单元底层账户资金划转接口
            }, param =>
            {
                // The command is enabled only with a unit, a direction, an amount above zero (0 or
                // less keeps it disabled), a selected bank and a non-empty password.
                return this.CsrAccount != null && param != null && param.Sec2BankAmount > 0 && this.SelectedBankOfB2S != null && !param.Password.IsEmpty();
            });

            // 刷新银证转账结果
            this.RefreshBankCommand = new RelayCommand(() =>
            {
                // Asks the server to refresh the result of an earlier bank transfer, identified by
                // the selected record's EntrustNo together with the unit and its customer number.
                HttpChannel.ForceRefreshBankBalance(new TRXForceRefreshBankBalance()
                {
                    TradeUnit = this.CsrAccount.AccountID,
                    CustomerID = this.CsrAccount.CustomerID,  // 客户号
                    QueryRequestNO = this.SelectedBankInfo.EntrustNo,  //查询请求编号（取原始查询请求编号）
                 
                });

                // The toast follows the call directly and does not depend on any reply.
                Toast.Show("刷新成功");
            },
            () => this.CsrAccount != null && this.SelectedBankInfo != null);

            // 刷新底层资金柜台
            this.RefreshDeskCommand = new RelayCommand(() =>
            {
                // Repeats the underlying-cash query; the desk rows change only when an
                // AccountCashReportList reaches OnAccountCashReportList.
                HttpChannel.QueryUnderlyingAccountCash(this.CsrAccount.AccountID);
                Toast.Show("刷新成功");
            }, () =>
            {
                return this.CsrAccount != null;
            });

            // 刷新资金调拨
            this.RefreshFlowCommand = new RelayCommand(() =>
            {
                // Refreshes only the flows; unlike selecting a unit, it neither clears the local
                // tables nor re-queries transfer orders.
                HttpChannel.QueryTransferCashRecord(this.CsrAccount.AccountID, this.CsrAccount.CustomerID);
                Toast.Show("刷新成功");
            }, () =>
            {
                return this.CsrAccount != null;
            });

            // bank balance http command
            this.GetBankBalanceCommand = new RelayCommand(() =>
            {
                // The dialog returns null when closed without OK, and then no query is sent.
                var pwd = WinInputBankPwd.Show(this.CsrAccount);
                if (pwd == null) return;

                // The password is encrypted before it is placed in the request; bank and unit come
                // from the current selections.
                HttpChannel.QueryBankBalance(new TRXBankBalanceQueryRequest()
                {
                    BankPassword = UIClient.Instance.Connection.Encrypt(pwd),
                    TradeUnit = this.CsrAccount.AccountID,
                    CustomerID = this.CsrAccount.CustomerID,  // 客户号
                    BankNo = this.SelectedBankOfB2S.BankNo  // 银行编号
                });
            }, () => this.SelectedBankOfB2S != null && this.CsrAccount != null);

            // 刷新银行集合
            this.AsyncBankCommand = new RelayCommand(() =>
            {
                if (this.CsrAccount != null)
                {
                    // 清空银行集合
                    this.BankList.Clear();
                    // BankList is emptied first because OnSingleCsrBank only appends, so without
                    // the clear each refresh would repeat the banks.
                    HttpChannel.GetCsrBank(this.CsrAccount.AccountID, "");
                }
            }, () => this.CsrAccount != null);
        }

        #region 底层资金数据
        /// <summary>
        /// Rebuilds the desk rows from a full report. Only entries whose first main-system account
        /// equals the selected AccountID are kept, and nothing is touched while no unit is
        /// selected.
        /// </summary>
        void OnAccountCashReportList(List<AccountCashReportList> obj)
        {
            // 交易单元空的时候不接受新的数据
            if (this.CsrAccount == null) return;

            // 清空底层数据
            this.DeskInfoCollection.Clear();

            // Each matching report yields two rows, one from its first main-system entry and one
            // from its first sub-system entry.
            foreach (var item in obj.Where(i => i.MainSystems[0].Account == this.CsrAccount.AccountID))
            {
                // CurrentBalance is available plus frozen: 100.00 available and 20.00 frozen give
                // 120.00. The withdrawable amount is copied as reported.
                this.DeskInfoCollection.Add(new DeskInfo()
                {
                    AccountID = item.MainSystems[0].Account,
                    SystemInfo = SystemInfo.MainSystems,
                    CurrentBalance = item.MainSystems[0].AvailableBalance + item.MainSystems[0].FrozenBalance,
                    AvailableBalance = item.MainSystems[0].AvailableBalance,
                    CsrAccount = DataCoach.Instance.GetAccount(item.MainSystems[0].Account),
                    WithdrawableBalance = item.MainSystems[0].WithdrawableBalance,
                });

                // The sub-system row uses its own account number, both for AccountID and for the
                // CsrAccount lookup.
                this.DeskInfoCollection.Add(new DeskInfo()
                {
                    AccountID = item.SubSystems[0].Account,
                    SystemInfo = SystemInfo.SubSystems,
                    CurrentBalance = item.SubSystems[0].AvailableBalance + item.SubSystems[0].FrozenBalance,
                    AvailableBalance = item.SubSystems[0].AvailableBalance,
                    CsrAccount = DataCoach.Instance.GetAccount(item.SubSystems[0].Account),
                    WithdrawableBalance = item.SubSystems[0].WithdrawableBalance,
                });
            }
        }
        #endregion

        /// <summary>
        /// 银证转账结果返回
        /// </summary>
        /// <param name="obj"></param>
        void OnBankBalanceRecord(List<BankBalanceRecord> obj)
        {
            // A null list leaves the records untouched; otherwise the whole collection is
            // replaced, highest EntrustNo first. This handler does not check for a selected unit.
            if (obj != null)
            {
                this.BankInfoCollection.Clear();
                this.BankInfoCollection.AddRange(obj.OrderByDescending(i => i.EntrustNo));
            }
        }

        /// <summary>
        /// Upserts by AccountID and ignores the operation argument; a null item is dropped.
        /// </summary>
        void OnCsrAccountSingle(CsrAccount newItem, DataOp? arg2)
        {
            if (newItem == null) return;

            var local = this.CsrAccountList.FirstOrDefault(i => i.AccountID == newItem.AccountID);

            if (local == null)
            {
                this.CsrAccountList.Add(newItem);
            }
            else
            {
                // Replacement keeps position: an account at index 2 is removed and the new object
                // is inserted at 2, so list order stays stable.
                var index = this.CsrAccountList.IndexOf(local);

                // 替换新的账户
                this.CsrAccountList.Remove(local);
                this.CsrAccountList.Insert(index, newItem);
            }
        }

        // 处理银行数据，保存下来
        void OnSingleCsrBank(CsrBank arg1, DataOp? arg2)
        {
            // Every bank is linked to its unit before the operation check, so banks that are not
            // added to the list still get CsrAccount set.
            arg1.CsrAccount = DataCoach.Instance.GetAccount(arg1.AccountID);//赋值CsrAccount数据为交易单元数据

            // Only the query's reply and UPDATE operations add a bank. Every added bank resets the
            // drop-down selection to the first bank in the list.
            if (arg2 == DataOp.UPDF || arg2 == DataOp.QUYF)
            {
                this.BankList.Add(arg1);

                // 赋值下拉框选中
                if (!this.BankList.IsEmpty())
                {
                    // The first bank becomes the selection on every addition, so a manual choice
                    // is replaced when another bank arrives.
                    this.SelectedBankOfB2S = this.BankList.FirstOrDefault();
                }
                else
                {
                    this.SelectedBankOfB2S = null;
                }
            }
        }

        /// <summary>
        /// 资金流水记录
        /// </summary>
        /// <param name="list"></param>
        void OnTransferCashRecordReportList(List<TraFundTransferFlow> list)
        {
            // 交易单元空的时候不接受新的数据
            if (this.CsrAccount == null) return;

            // Full replace: the list is cleared and then refilled from this report alone.
            this.TraFundTransferFlowList.Clear();

            // 初始化交易单元
            list.ForEach(i => i.CsrAccount = DataCoach.Instance.GetAccount(i.Account));

            // Newest BusinessTime first.
            this.TraFundTransferFlowList.AddRange(list.OrderByDescending(i => i.BusinessTime));
        }

        /// <summary>
        /// 资金调拨请求返回
        /// </summary>
        /// <param name="list"></param>
        void OnTransferCashReport(List<TraFundTransferOrder> list)
        {
            // 交易单元空的时候不接受新的数据
            if (this.CsrAccount == null) return;

            this.TraFundTransferOrderList.Clear();//清空资金调拨请求界面

            // 初始化交易单元
            list.ForEach(i => i.CsrAccount = DataCoach.Instance.GetAccount(i.Account));

            // 显示银行转证券的请求
            this.TraFundTransferOrderList.AddRange(list.Where(i => i.Side > GALRETRA.UI.Structs.TransferSide.TransferOut)
                .OrderByDescending(i => i.TransactTime));  //按时间降序排序
        }

        #endregion

    }


}
