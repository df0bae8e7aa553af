/*
 * Holds the margin-trading view model's state and commands for credit repayment, collateral
 * transfer, rights changes, order cancellation and employee basket sends. The constructor builds
 * the child view models and the trade-type selector once, and the commands and handlers later read
 * the selected fund, the active account and these children. Each request path validates or
 * refreshes data first. It then fills a DealInfo, RefApplyCompact or action object and hands it to
 * ClientManager.Instance.ReqCommandAtOnce. A collateral withdrawal keeps its message in a field so
 * a later confirmation can resend it. Position refresh merges incoming holdings into the sell
 * selector lists and recomputes debit indicators.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.Controls.ETF.Structs;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.LX.CommonFunctions;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using LX;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using LX.Controls;
using MarketDataLib;
using Prism.Commands;
using Prism.Interactivity.InteractionRequest;
using Chloe;
using GALRETRA.UI.Framework.JqDataStructures;
using Chloe.Query.Visitors;
using NCalc.Domain;
using GALRETRA.UI.Net.Client;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 融资融券
    /// </summary>
    public partial class UcMarginTradeVM : BaseTradeVM
    {
        #region Ctor

        /// <summary>
        /// Builds the child view models that Repay, CreditRepay and the collateral handlers later
        /// dereference without null checks, so they must exist before any command can run.
        /// </summary>
        public UcMarginTradeVM()
        {
            Collaterals = new ObservableCollection<TraMarginDebit>();
            // Adds one selector entry per MarginTradeType value, in the order GetEnumValues yields
            // them, labelled with the value's description text.
            foreach (var enumValue in EnumDescriptionExtensions.GetEnumValues<MarginTradeType>())
            {
                _marginTraderTypes.Add(new SelectorItem<MarginTradeType>(enumValue, enumValue.GetDescription()));
            }
            
            SelectedTraCollateralOrder = new Selectable<TraCollateralOrder>();

            PerformReportVM = new ManualReportReturnVM();
            RepayReportVM = new CreditRepayReportReturnVM();
            // RepayVM and QuickRepayVM are separate instances with the same button caption, so the
            // ordinary repay dialog and the quick repay path keep their own entered amounts.
            RepayVM = new CreditRepayVM("确认还款");
            QuickRepayVM = new CreditRepayVM("确认还款");
            // MarginTradeRule, BatchCollateralizeVM and BatchPointExportVM are each given this
            // instance as their constructor argument.
            MarginTradeRule = new MarginTradeRule(this);

            BatchCollateralizeVM = new SecCollateralVM(this);
            BatchPointExportVM = new SecPointExportVM(this);

            CashOrderAppliedVM = new IpoCollateralVM();
            ShareOrderAppliedVM = new IpoCollateralVM();

            MarginPreCalcListVM = new MarginPreCalcListVM(MarginPreCalcTab.MarginPre);
            LiabilityInfoVM = new MarginLiabilityInfoVM();
            
            // The command forwards each WithdrawResourceMsg to OnWithdrawResourceMsg, which
            // recomputes the collateral rate, runs the risk check and may send the transfer.
            WithdrawResourceMsgMCmd = new AppCommand<WithdrawResourceMsg>(msg => { OnWithdrawResourceMsg(msg); });

            UpdateCollateralizableSec = new UpdateCollateralizableSec();

            //IsEntrustDelete 存储个性化配置无效,换种方式存储
            IsEntrustDelete = DataCoach.Instance.GetUserConfig().IsEntrustDelete;
        }
        
        /// <summary>
        /// Overrides the base height with the constant 0.0.
        /// </summary>
        public override double MaxHeight
        {
            get { return 0.0; }
        }


        TraCollateralOrder _newCollateral;
        /// <summary>
        /// 新增担保品
        /// </summary>
        public TraCollateralOrder NewCollateral
        {
            get => _newCollateral;
            set
            {
                // Raises change notification only when a different instance is assigned; assigning
                // the same reference again stays silent.
                if (_newCollateral != value)
                {
                    _newCollateral = value;
                    RaisePropertyChanged(() => NewCollateral);
                }
            }
        }

        /// <summary>
        /// 行情订阅未取消
        /// </summary>
        public override bool StoppedSubscribe
        {
            // Returns false unconditionally, whatever the subscription state.
            get
            {
                return false;
            }
        }

        #endregion

        #region 字段属性

        /// <summary>
        /// Backing list for the trade-type selector, filled once in the constructor and exposed
        /// through MarginTraderTypes as an ICollection.
        /// </summary>
        private readonly ObservableCollection<SelectorItem<MarginTradeType>> _marginTraderTypes = new ObservableCollection<SelectorItem<MarginTradeType>>();

        public ICollection<SelectorItem<MarginTradeType>> MarginTraderTypes
        {
            get { return _marginTraderTypes; }
        }

        /// <summary>
        /// Starts at Wait; this value is passed to OrderHelper.SendOrderCacncel when pending orders
        /// are cancelled.
        /// </summary>
        private MarginTradeType _selectedMarginTradeType = MarginTradeType.Wait;

        public MarginTradeType SelectedMarginTradeType
        {
            get { return _selectedMarginTradeType; }
            // Unlike NewCollateral, this setter raises PropertyChanged on every assignment, even
            // when the value is unchanged.
            set { _selectedMarginTradeType = value; RaisePropertyChanged(() => SelectedMarginTradeType); }
        }


        private bool _IsMarginTradeTaxVisible = false;
        public bool IsMarginTradeTaxVisible
        {
            // The account scan runs only while the stored flag is false. The first normal-type
            // account of the selected fund's product is taken. If any of its positions has a
            // collateral entry with Unknown status, the getter returns false. In every other case
            // the stored flag is returned as is.
            get
            {
                if (_IsMarginTradeTaxVisible == false)
                {
                    var account = CsrAccountArrays.FirstOrDefault(i =>
                    {
                        return i?.AccountType == AccountType.Normal && i.ProductID == SelectedTraSecFund?.CsrProduct?.ProductID;
                    });

                    if (account != null)
                    {
                        //担保品
                        var ess = account.TradePositionArray?.Where(i => {
                            // Collateral entries are looked up by a key made of the symbol, a dot
                            // and the market name; positions with no entry are dropped by the
                            // filter.
                            EX_CollateralSecurity security = DataCoach.Instance.GetCollateralSecurity(i.Symbol + "." + TypeExtend.GetMarketName(i.Market));
                            if (security == null)
                            {
                                return false;
                            }
                            return security.Status == SecurityStatus.SecurityStatusUnknown;
                        })?.ToList();
                        if (ess?.Any() == true)
                        {
                            return false;
                        }
                    }
                }

                return _IsMarginTradeTaxVisible;
            }
            set { _IsMarginTradeTaxVisible = value; RaisePropertyChanged(() => IsMarginTradeTaxVisible); }
        }

        /// <summary>
        /// Starts at 0.2 until set; the setter notifies on every assignment.
        /// </summary>
        private decimal _marginTradeTaxValue = 0.2m;
        public decimal MarginTradeTaxValue
        {
            get
            {
                return _marginTradeTaxValue;
            }
            set { _marginTradeTaxValue = value; RaisePropertyChanged(() => MarginTradeTaxValue); }
        }

        #region 买入

        /// <summary>
        /// 计算杠杆数量标志位
        /// </summary>
        private volatile bool _calcQueueFlagBO = false;

        /// <summary>
        /// 计算杠杆数量缓存,用于单线程处理
        /// </summary>
        private readonly Queue<string> _calcQueueBO = new Queue<string>();

        private MarginTradeRule _marginTradeRule;

        public MarginTradeRule MarginTradeRule
        {
            get { return _marginTradeRule; }
            set { _marginTradeRule = value; RaisePropertyChanged(() => MarginTradeRule); }
        }

        #endregion
        /// <summary>
        /// 授信期
        /// </summary>
        public int TradeCreditPeriod { get; set; }

        #region ----申请修改权益----
        /// <summary>
        ///  申请修改权益
        /// </summary>
        public DelegateCommand ConfirmModifyCollsCommand
        {
            get
            {
                // A new DelegateCommand is built on every read of the property; executing it calls
                // ConfirmModifyColls.
                return new DelegateCommand(() =>
                {
                    ConfirmModifyColls();
                });
            }
        }

        /// <summary>
        /// 战新板
        /// </summary>
        public bool StarByPassKCBValidate
        {
            // Returns false when no position is selected, when ValidateRuleQryVM is null, or when
            // the SecurityActive rule does not execute for the position's symbol and market as a
            // sale. Otherwise the result is true if the STFeature rule executes. It is also true
            // if the StarMarket rule executes while the user config's IsByPassKCBActive is false.
            get
            {
                if (this.SelectedTraSecPosition == null)
                {
                    return false;
                }
                
                if (ValidateRuleQryVM == null)
                {
                    return false;
                }

                if (!ValidateRuleQryVM.IsRuleExecute(CommonRuleFunction.SecurityActive, SelectedTraSecPosition.TRXPosition.Symbol, SelectedTraSecPosition.TRXPosition.Market, (int)AppointOperateType.Sale))
                {
                    return false;
                }

                // With IsByPassKCBActive true in the user config, bool1 is false whatever the
                // StarMarket rule says, so only bool2 decides.
                var bool1 =  DataCoach.Instance.GetUserConfig().IsByPassKCBActive == false
                    && ValidateRuleQryVM.IsRuleExecute(CommonRuleFunction.StarMarket,SelectedTraSecPosition.TRXPosition.Symbol,SelectedTraSecPosition.TRXPosition.Market,(int)AppointOperateType.Sale);

                var bool2 = ValidateRuleQryVM.IsRuleExecute(CommonRuleFunction.STFeature, SelectedTraSecPosition.TRXPosition.Symbol, SelectedTraSecPosition.TRXPosition.Market, (int)AppointOperateType.Sale);

                return bool1 || bool2;
            }
        }
        #endregion
        #region ----授信直接还款----
        //授信直接还款,授信待再融资用同一个VM
        public CreditRepayVM QuickRepayVM { get; private set; }

        /// <summary>
        /// 是否显示授信直接还款命令
        /// </summary>
        public bool IsShowCreditRepayCommand
        {
            get
            {
                // The ?. in the lambda guards null entries in CsrAccountArrays.
                // AccountCoach.GetAccountType is checked in addition to the AccountType field, so
                // both must report Normal.
                var account = CsrAccountArrays.FirstOrDefault(i => (i?.AccountType == AccountType.Normal)
                    && i.ProductID == SelectedTraSecFund?.CsrProduct?.ProductID);
                // The command shows only when a matching normal account exists.
                return account != null && AccountCoach.GetAccountType(account) == AccountType.Normal; //只普通账户显示
            }
        }
        /// <summary>
        /// 授信直接还款
        /// </summary>
        public DelegateCommand CreditRepayCommand { get { return new DelegateCommand(CreditRepay); } }

        /// <summary>
        /// Sends a quick credit repayment. It rejects the call when IsCreditEnable is false,
        /// refreshes liabilities and lets QuickRepayVM validate. It then fills one DealInfo with
        /// only the cash, commission and security amounts that are positive. For example, RepayCash
        /// 1000 with RepaySecurity 0 and RepayCommission 0 yields a cash-only request of
        /// principal-and-interest type in RMB. Zero or negative amounts leave their fields unset.
        /// </summary>
        void CreditRepay()
        {
            //校验
            if (IsCreditEnable == false)
            {
                MsgBox.ErrorBox("T+1才可以操作，请在交易处理日的15:00之后操作。");
                return;
            }

            //刷新数据
            RefreshFinanceLiability();

            // The liabilities are refreshed before this check so validation runs against current
            // debit data; a false result sends nothing.
            if (QuickRepayVM.ValidateCreditRepay() == false)
            {
                return;
            }

            //构建请求
            DealInfo d = new DealInfo();
            RefApplyCompact object_Ref = new RefApplyCompact();
            if (QuickRepayVM.RepayCash > 0)
            {
                d.CashRepaid = QuickRepayVM.RepayCash;
                d.RepaidType = SecurityRepaymentType.SecurityRepaymentTypePrincipalAndInterest;
                d.Currency = CurrencyType.CurrencyTypeRMB;

                // The cash leg is paid from DefaultCashOutAccount; only this leg sets AccountID
                // and AccountName on the DealInfo.
                d.AccountID = DefaultCashOutAccount.AccountID;
                d.AccountName = DefaultCashOutAccount.AccountName;
            }

            if (QuickRepayVM.RepayCommission > 0)
            {
                d.CommissionRepaid = QuickRepayVM.RepayCommission;
                d.CommissionCurency = CurrencyType.CurrencyTypeRMB;
            }

            if (QuickRepayVM.RepaySecurity > 0)
            {
                d.PositionSymbol = QuickRepayVM.SecuritySymbol;
                d.QtyRepaid = QuickRepayVM.RepaySecurity;
                d.Market = QuickRepayVM.Market;
            }
            // TradeUnit is cast to int to fill AccountID; SelectedFinDebit is dereferenced without
            // a null check, so it must be set before this command runs.
            object_Ref.AccountID = (int)(QuickRepayVM.SelectedFinDebit.TRXUIFinancingLiability.TradeUnit);
            object_Ref.AccountName = QuickRepayVM.SelectedFinDebit.TRXUIFinancingLiability.AccountName;

            // Both the DealInfo and the reference object are attached before ReqCommandAtOnce
            // sends the action to the active account.
            var action = new ACTreatCreditCash();
            action.setDealInfoMsg(d);
            action.setRefApplyCompact(object_Ref);
            //发请求
            ClientManager.Instance.ReqCommandAtOnce(ClientManager.Instance.ActiveAccountInfo, action);
        }

        #endregion

        #region ----导出相关----
        /// <summary>
        /// 批量担保视图模型
        /// </summary>
        public SecCollateralVM BatchCollateralizeVM { get; private set; }
        /// <summary>
        /// 批量导出担保视图模型
        /// </summary>
        public SecPointExportVM BatchPointExportVM { get; private set; }
        #endregion
        #region ----补单自动报告回报----
        /// <summary>
        /// 手工补单报告回报视图模型
        /// </summary>
        public ManualReportReturnVM PerformReportVM { get; private set; }


        /// <summary>
        /// 授信还款报告回报视图模型
        /// </summary>
        public CreditRepayReportReturnVM RepayReportVM { get; private set; }

        public List<com.cytatix.jalratra.common.netcomm.proto.MoneyTransferMean> MoneyTransferMeanArray { get; } =
            EnumExtend.GetEnumValues<com.cytatix.jalratra.common.netcomm.proto.MoneyTransferMean>();
        #endregion
        #region ----授信还款相关特有属性作用----
        /// <summary>
        /// 授信还款
        /// </summary>
        public CreditRepayVM RepayVM { get; private set; }
        /// <summary>
        /// 融资待还款列表的选中项
        /// </summary>
        public IList<SelectorItem<TraMarginDebit>> TraMarginDebitSelectorItems { get; set; }
        #endregion

        #region ----回购相关----
        /// <summary>
        /// 授信还款点击确认命令委托
        /// </summary>
        public DelegateCommand RepayCommand
        {
            // Returns a new command on each read; executing it runs Repay.
            get { return new DelegateCommand(Repay); }
        }





        #region ----撤销所有未成交待申报委托订单----

        /// <summary>
        /// 撤销所有未成交待申报委托订单
        /// </summary>
        /// <returns></returns>
        void CancelAllTradeOrderUNDECLARE()
        {
            // Runs five order rules in sequence and stops at the first that returns false, so no
            // cancel is sent. Each CheckOrderRule call writes its own orders output. The array
            // handed to OrderCancelAction is therefore the one written by the last check,
            // ExecNonCreditAndNotEnd.
            Order[] orders = null; //UI持有的委托列表

            //未申请打新股-禁止卖出
            if (CheckOrderRule(CommonRuleFunction.NotApplyNewShare, out orders) == false)
            {
                return;
            }
            //非收市竞价时段-禁止卖出
            if (CheckOrderRule(CommonRuleFunction.NonClosedMarketTime, out orders) == false)
            {
                return;
            }
            //战新板证券-禁止卖出非历史持仓
            if (CheckOrderRule(CommonRuleFunction.StarMarketSell, out orders) == false)
            {
                return;
            }//非释放限售股-禁止卖出
            if (CheckOrderRule(CommonRuleFunction.NonFreeRestrictedStock, out orders) == false)
            {
                return;
            }//当前时段-禁止放空
            if (CheckOrderRule(CommonRuleFunction.ExecNonCreditAndNotEnd, out orders) == false)
            {
                return;
            }

            // The cancel goes through OrderHelper together with the selected margin trade type,
            // the active account and the selected fund.
            OrderCancelAction action = new OrderCancelAction();
            action.OrderArray = orders; 
            OrderHelper.SendOrderCacncel(SelectedMarginTradeType, action, ActiveAccountInfo, SelectedTraSecFund);
        }

        #endregion
        /// <summary>
        /// 授信还款
        /// </summary>
        void Repay()
        {
            //刷新NewFinanceLimitFund 解决重复点击问题
            RefreshFinanceLiability();
            // The liabilities are refreshed before ValidateRepay so repeated clicks validate
            // against current data; a false result returns without building a request.
            var zorro = RepayVM.ValidateRepay();
            if (zorro == false)
            {
                return;
            }
            var account = ClientManager.Instance.ActiveAccountInfo;
            var action = new ACTreatCredit();
            TraCreditCashRepay model = null;
            double repayAmount = 0;
            // The first cash repayment fills the dedicated TraCreditCashRepay slot and the
            // remaining ones go into Req_Info. For example, three cash items put item one in the
            // slot and items two and three in Req_Info.
            if (RepayVM.LstCreditCashRepays.Any())
            {
                model = RepayVM.LstCreditCashRepays.First();
                repayAmount = model.GetRepayAmount();
                if (RepayVM.LstCreditCashRepays.Count > 1)
                {
                    action.Req_Info.AddRange(RepayVM.LstCreditCashRepays.Skip(1).Select(m => m.TRXCreditCashRepay));
                }
            }
            TraCreditSecurityRepay securityModelRepay=null;
            // Security repayments are split differently: the first fills TraCreditSecurityRepay,
            // and all of them, including the first, are added to Req_Info.
            if (RepayVM.LstCreditSecurityRepays.Any())
            {
                securityModelRepay = RepayVM.LstCreditSecurityRepays.First();
                action.Req_Info.AddRange(RepayVM.LstCreditSecurityRepays.Select(i => i.TRXCreditSecurityRepay));
            }
            // With no cash items model stays null, so TraCreditCashRepay is set to null; the
            // security slot is handled the same way.
            action.TraCreditCashRepay = model?.TRXCreditCashRepay;
            action.TraCreditSecurityRepay = securityModelRepay?.TRXCreditSecurityRepay;
            // Area is copied from the active account read before the action was built, and that
            // same account object is used for sending.
            action.Area = account.Area;
            ClientManager.Instance.ReqCommandAtOnce(account, action);
        }
        #endregion

        #region ----申请划入抵押券----
        /// <summary>
        /// Holds the last withdraw message between OnWithdrawResourceMsg and
        /// ResetCollOrderAfterAllow, so the later confirmation resends the same request object.
        /// </summary>
        WithdrawResourceMsg ReqAtferWithdraw;
        /// <summary>
        /// Set to false in OnWithdrawResourceMsg immediately before it is passed to RiskChecking.
        /// </summary>
        bool IsToLock;


        WithdrawResourceCheckNeedComfirm CurWithdrawResourceCheckNeedComfirm;


        /// <summary>
        /// 申请划入确认参数信息消息
        /// </summary>
        public AppCommand<WithdrawResourceMsg> WithdrawResourceMsgMCmd { get; set; }

        #endregion

        #region ----卖出股票----
        /// <summary>
        /// 卖出股票委托模式
        /// </summary>
        private TradeType _orderMode;

        /// <summary>
        /// 卖出委托类型
        /// </summary>
        public TradeType OrderMode
        {
            get { return _orderMode; }
            // Notifies on every assignment, with no equality check.
            set { _orderMode = value; RaisePropertyChanged(() => OrderMode); }
        }




        #endregion

        #region ----直接还券----

        public MarginPreCalcListVM MarginPreCalcListVM { get; }

        public MarginLiabilityInfoVM LiabilityInfoVM { get; }

        public SelectorItem<TraMarginDebit> MarginLiabilityContract { get; set; }

        /// <summary>
        /// Plain auto-property: changing it raises no PropertyChanged, unlike RepaySecQty.
        /// </summary>
        public decimal DirectRepayAmount { get; set; }

        private decimal _repaySecQty;
        public decimal RepaySecQty
        {
            get { return _repaySecQty; }
            set { _repaySecQty = value; RaisePropertyChanged(() => RepaySecQty); }
        }

        public DelegateCommand DirectRepayCmd { get; set; }

        #endregion

        #region ----小额批量股息红利差异所得税----

        public double SecurityDividend
        {
            // Returns 0 unless a dividend stock is selected, its security message has Normal
            // status and a dividend record exists. The date used is the first of
            // SelectedOpeningInitAmount.SelectedDividendDates; when that equals DateTime.MinValue,
            // the record's RecordDate is used instead. SelectedOpeningInitAmount is dereferenced
            // without a null check once a record is found.
            get
            {
                double val = 0;
                if (SelectDividendStock != null)
                {

                    SecurityMessage sm = GALRETRA.FMDManager.Instance.RequestSecurityMessageAndConfigDetail(
                         SelectDividendStock.Symbol, SelectDividendStock.Market.GetMarketName());

                    if (sm != null && sm.Status == SecurityStatus.SecurityStatusNormal)
                    {
                        EX_QryDividend ex = FMDHelper.Instance.GetSecDevidend(SelectDividendStock.Symbol, SelectDividendStock.Market.GetMarketName());
                        if (ex != null)
                        {
                            // 获取最接近的交易日，这样当选择的T+1的交易日没有数据的时候
                            // 可以显示最接近的交易日的数据
                            var clossDate =
                                SelectedOpeningInitAmount.SelectedDividendDates.FirstOrDefault();
                            if (clossDate == DateTime.MinValue)
                            {
                                clossDate = ex.RecordDate;
                            }
                            // The date is passed as eight digits, year then month then day, which
                            // is the key format GetDividendPostTaxData receives here.
                            val = ex.GetDividendPostTaxData(clossDate.ToString("yyyyMMdd"));
                        }
                    }
                }

                return val;
            }
        }

        public DividendDatas SelectDividendStock { get; set; }

        #endregion

        #region ----开仓初始化数据----

        public OpeningInitAmountVM SelectedOpeningInitAmount { get; set; }
        #endregion

        #region ----洽谈数据----

        public Dialogs.NegotiationInfo QryNegotiationInfo { get; set; }

        #region ----洽谈模块的数据----

        public ConcradInfoVM ContractInfoVM { get; set; }

        public NegotiationInfoVM NegotiationVM { get; set; }
        #endregion

        #region ----为我备案----

        public RegistInfo QryRegistInfo { get; set; }
        #endregion

        #region 费用信息
        public ReportRateInfoVM ReportRateInfo { get; set; }
        #endregion

        #region ----ETF标的股数量----

        public int SelectedEtfCodeQty { get; set; }
        #endregion
        #region ----AutoAppraise数据----

        public Dictionary<int, DateTime> AutoPutBackDateDict { get; set; }

        #endregion

        #region ----定价策略----

        /// <summary>
        /// Read through from the selected fund on every access; null when no fund is selected or
        /// the fund has no product.
        /// </summary>
        public CsrProduct QryCsrProduct { get { return SelectedTraSecFund?.CsrProduct; } }
        public AppDataDicts<CsrQuoteCollection> QryCsrQuoteCollection { get; set; }

        #endregion

        #region ----新板申请----

        public EX_QryShareRegistrationA NewShareVM { get; set; }

        public AppDataDicts<BoardActRegistrInfo> ABoardInfoArray { get; set; }

        public AppDataDicts<CsrIxteNiaCustomer> IxteNiaCustomerArray { get; set; }
        #endregion

        #region ----代办股东业务----

        public AppDataDict<CsrShareHolder> ProxyShareHolder { get; set; }

        public AppDataDicts<CsrShareHolder> QryShareHolder { get; set; }

        #endregion
        #endregion

        #region 查询
        public AppDataDict<TraSecFund> RzrqTraSecFund
        {
            // Returns the first fund whose product type is 4, the same code RzrqTraSecFunds
            // filters on; null when none matches.
            get { return _traSecFunds.Datas.FirstOrDefault(t => t.Entity.CsrProduct.ProductType == 4); }
        }

        public AppDataDicts<TraSecFund> MarginSecTraSecFunds
        {
            get
            {
                // Requests from _traSecFunds, on every read, the child set of funds with product
                // type 5.
                return _traSecFunds.GetChild(t => t.CsrProduct.ProductType == 5);
            }
        }


        public AppDataDicts<TraSecFund> RzrqTraSecFunds
        {
            get
            {
                return _traSecFunds.GetChild(t => t.CsrProduct.ProductType == 4);
            }
        }

        #endregion



        #endregion

        #region Help Method

        #region ----申请修改权益----
        /// <summary>
        /// Builds a rights-change request from the contract of the first default financing debit.
        /// Its fields are copied into a RefApplyCompact, and _isReduce picks either the listing
        /// security or the other security. An ACChargeDebit is sent only when _addQuantity passes
        /// ValidateNormalNumber. With no contract the method returns early. The cash amount is
        /// filled only when DefaultCashInDeposit exists.
        /// </summary>
        private void ConfirmModifyColls()
        {
            //构建请求
            DealInfo d = new DealInfo();
            if (DefaultCashInDeposit != null)
            {
                d.CashAmount = DefaultCashInDeposit.TRXBalance.Avail;
            }
            RefApplyCompact object_Ref = new RefApplyCompact();
            decimal qty;
            var refApplyContract =
                DefaultTraFinDebits?.FirstOrDefault()?.TRXUIFinancingLiability?.TRXUIRefApplyContract;
            if (refApplyContract == null)
            {
                return;
            }
            // Each contract field is copied field by field into the reference object that the
            // ACChargeDebit carries in RefInfo.
            object_Ref.PositionSymbol = refApplyContract.PositionSymbol;
            object_Ref.Market = refApplyContract.Market;
            object_Ref.AccountID = refApplyContract.AccountID;
            object_Ref.AccountName = refApplyContract.AccountName;
            object_Ref.ApplyContractNum = refApplyContract.ApplyContractNum;
            object_Ref.TradeUnit = refApplyContract.TradeUnit;
            object_Ref.OpenDate = refApplyContract.OpenDate;
            object_Ref.DueDate = refApplyContract.DueDate;
            object_Ref.ContractRate = refApplyContract.ContractRate;
            object_Ref.ComRate = refApplyContract.ComRate;
            object_Ref.ContractDayQty = refApplyContract.ContractDayQty;
            object_Ref.ApplyUserName = refApplyContract.ApplyUserName;
            object_Ref.CreateTime = refApplyContract.CreateTime;

            if (_isReduce)
            {
                d.SecuritySymbol = _selectedListingSecurityInfo;
            }
            else
            {
                d.SecuritySymbol = _selectedOtherSecurityInfo;
            }
            
            // When the quantity fails ValidateNormalNumber nothing is sent, and this method shows
            // no message.
            if (_addQuantity.ValidateNormalNumber(out qty))
            {
                ACChargeDebit chargeDebit1 = new ACChargeDebit();
                chargeDebit1.RefInfo.Add(object_Ref);
                //修改为:  下发P2009 的指令
                d.Quantity = qty;
                chargeDebit1.Info = d;
                chargeDebit1.IsReduce = _isReduce;
                ClientManager.Instance.ReqCommandAtOnce(ClientManager.Instance.ActiveAccountInfo, chargeDebit1);

            }

        }


        #endregion
        #region ----担保品划入划出管理----
        //查询担保管理
        void QueryWithdrawReserveMonitor()
        {
            // Sends a parameterless forced-collateralize query for the active account.
            CommandAction action = new QryForcedCollateralizeAction();
            ClientManager.Instance.ReqCommandAtOnce(ClientManager.Instance.ActiveAccountInfo, action);
        }
        #endregion

        #region ----发送批量划转请求----
        /// <summary>
        /// 发送批量划转
        /// </summary>
        /// <param name="success"></param>
        /// <param name="failed"></param>
        public void SendBatchCollateralize(IList<TraCollateralOrder> success, IList<TraCollateralOrder> failed)
        {
            // The confirmation sees both lists. After approval only the successful orders are
            // sent, as one ACTreatConfirm carrying their TRX collateral orders. An empty success
            // list sends nothing even when confirmed, and the failed list is used only for the
            // confirmation.
            if (ConfirmHelper.ConfirmBatchWithdrawRes(success, failed))
            {
                #region ----发请求----

                if (success.Any())
                {
                    ACTreatConfirm action = new ACTreatConfirm();

                    var bcSelectedArr= success.Select(m=>m.TRXCollateralOrder).ToArray();

                    action.SetBorrowingSecurity(bcSelectedArr);
                    ClientManager.Instance.ReqCommandAtOnce(ActiveAccountInfo, action);
                }
                #endregion
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// 担保品转入
        /// </summary>
        private void OnWithdrawResourceMsg(WithdrawResourceMsg obj)
        {
            // Looks up the collateral balance for the order's symbol and market; without one the
            // user gets an error box and nothing is sent.
            var ans = EX_QryCollateralStockBalance.GetEx_CollateralStockBalance(
               obj.SelectTraCollateralOrder.ComplexPosition.Symbol,
               obj.SelectTraCollateralOrder.ComplexPosition.MarketCode.GetMarketName(),
               obj.SelectTraCollateralOrder.Entity);

            if (ans == null)
            {
                MsgBox.ErrorBox("未加入担保品！");
                return;
            }
            // The order's net collateral rate is recomputed from the balance's collateral info
            // before the risk check, so the request carries the current rate.
            obj.SelectTraCollateralOrder.Entity.NetCollateralRate =
                CalHelper.CalCollateralRate(ans.CollateralSymbolInfo, ans.Symbol, ans.MarketCode);
            // The message is stored for ResetCollOrderAfterAllow. RiskChecking returning true
            // stops here and leaves the send to the later confirmation; false sends the message
            // immediately.
            ReqAtferWithdraw = obj;
            IsToLock = false;
            if (RiskChecking(ReqAtferWithdraw, IsToLock))
                return;
            var account = ClientManager.Instance.ActiveAccountInfo;
            ClientManager.Instance.ReqCommandAtOnce(account, ReqAtferWithdraw);
        }

        public void SendCollateralAfterConfirmComfirm(WithdrawResourceCheckNeedComfirm target, bool IsAllow)
        {
            // Passes the user's allow decision to the pending check; a null target does nothing.
            target?.CompleteConfirming(IsAllow);
        }


        public void ResetCollOrderAfterAllow()
        {
            // Resends the stored withdraw message when ConfirmWithdrawResourceQtyStayValidOrder
            // accepts it. Otherwise it clears the batch collateral data and requests fresh
            // collateral security data for the active account.
            if (ConfirmWithdrawResourceQtyStayValidOrder(ReqAtferWithdraw))
            {
                var account = ClientManager.Instance.ActiveAccountInfo;
                ClientManager.Instance.ReqCommandAtOnce(account, ReqAtferWithdraw);
            }
            else
            {
                // 重置数据
                BatchCollateralizeVM.ClearDatas();
                var account = ClientManager.Instance.ActiveAccountInfo;
                ClientManager.Instance.ReqCommandAtOnce(account, new QryCollateralSecurityAction());
            }
        }


        /// <summary>
        /// 获取个性化的委托数量
        /// </summary>
        /// <param name="symbol">标的</param>
        /// <param name="market">市场代码</param>
        /// <param name="csrAccount">客户账户信息</param>
        /// <param name="hbNum">数量</param>
        /// <returns></returns>
        private decimal GetEtfSymbolIndividualOrderQty(string symbol, string market, CsrAccount csrAccount, decimal hbNum) 
        {
            // Queries the personalization for this symbol and market, keyed by the account ID as
            // text. OrderQty is returned only when the value ID is PsVId_SecTradeLimit; every
            // other case returns zero. For example, a trade-limit entry with OrderQty 500 returns
            // 500, and no entry returns 0.
            var doubleNumber = hbNum;
            EX_QryPersonalization excReq = new EX_QryPersonalization
            {
                MarketCode = market,
                SecuritySymbol = symbol ,
                Entity = new Personalization
                {
                  PersonalizationSymbol = csrAccount.AccountID.ToString()
                }
            };
            var personalization = CtorClient.Instance.GetPersonalization(excReq);
            if (personalization != null && personalization.Entity != null) 
            {
                var value1 = personalization.Entity.PersonalizationValueID;
                var value2 = personalization.Entity.OrderQty;
                if (value1 == PersonalizationValueID.PsVId_SecTradeLimit) 
                {
                    // OrderQty is cast to decimal before it is returned.
                    doubleNumber = (decimal)value2;
                    return doubleNumber;
                }
            }
            return decimal.Zero;
        }
        /// <summary>
        /// 接收到场外期权红股确认是否展期
        /// </summary>
        /// <param name="i"></param>
        private void onSendExpiredOption(com.galretra.api.TRXCreditPosition i)
        {
            //接受消息
            ACOptExtensionExpireFund model = new ACOptExtensionExpireFund(i.TradeUnit, i.Symbol, i.Market);
            // Sends an extension request built from the position's trade unit, symbol and market
            // to the active account.
            ClientManager.Instance.ReqCommandAtOnce(ActiveAccountInfo, model);
        }
        /// <summary>
        /// 持仓期权判断需要发送委托
        /// </summary>
        /// <param name="position"></param>
        private TraSecPosition RefreshTraSecPositionInHolding(com.galretra.api.TRXPosition position)
        {
            // Merges an incoming position into the sell selector lists when it belongs to the
            // selected fund and is held as Normal-status collateral in the product's normal
            // account. A new TraSecPosition is returned only when the incoming avail exceeds the
            // known avail and DefaultTraSecFund is set; otherwise null.
            var account = CsrAccountArrays.FirstOrDefault(i =>
            {
                return i?.AccountType == AccountType.Normal
                    && i.ProductID == SelectedTraSecFund?.CsrProduct?.ProductID;
            });
            
         

            // 获取相应的担保则信息
            var tradeUnit = account?.AccountID;
            var collateralSecurity = DataCoach.Instance.GetCollateralSecurity($"{position.Symbol}.{position.Market.GetMarketName()}");
            // match is true only when the incoming trade unit equals the account ID and the
            // incoming collateral entry exists. The account must also hold a position with the
            // same symbol and market whose collateral entry has Normal status. match is null when
            // no account is found.
            var match = account?.TradePositionArray?.Where(i => position.TradeUnit == tradeUnit
                                                                && DataCoach.Instance.GetCollateralSecurity($"{i.Symbol}.{TypeExtend.GetMarketName(i.Market)}") != null
                                                                && collateralSecurity !=null
                                                                && DataCoach.Instance.GetCollateralSecurity($"{i.Symbol}.{TypeExtend.GetMarketName(i.Market)}").Status
                                                                 == SecurityStatus.SecurityStatusNormal)
                ?.Any(i => i.Symbol == position.Symbol && i.Market == position.Market);

            // The existing selector entry, if any, for the same trade unit, symbol and market; it
            // decides between adding and updating below.
            TraSecPosition oldTraSec = SelectorItemPrSecList.FirstOrDefault(i => {
                return i.Content.TRXPosition.TradeUnit == position.TradeUnit
                && i.Content.TRXPosition.Symbol == position.Symbol
                && i.Content.TRXPosition.Market == position.Market;
            })?.Content;


            // 融资资金账户
            var traFundRzrq = TraSecFundSelectorItem.FirstOrDefault(i =>
            {
                // The financing fund is the first selector entry whose product type is 4; it is
                // null when none exists.
                var csrProduct = i.Content.CsrProduct;
                return csrProduct.ProductType == 4;
            })?.Content;



            // Only positive holdings whose trade unit is the selected fund's continue; anything
            // else falls through to return null.
            if (match == true
                && position.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit
                    && position.Position > 0)
            {
                // The product-type-4 fund's data is tried first, with a fallback to the selected
                // fund's entry in _traSecFunds.
                TraSecPosition stockTraSec = DataCoach.Instance.GetStockSecPositionFromTras(position, traFundRzrq);

                //融资账户基础数据没有就用证券账户的
                if (stockTraSec == null)
                {
                    stockTraSec = DataCoach.Instance.GetStockSecPositionFromTras(position, _traSecFunds[SelectedTraSecFund.TRXBalance]);
                }

                if (stockTraSec != null)
                {
                    // The known avail comes from the existing selector entry when present, else
                    // from the looked-up position. For example, known 100 and incoming 300
                    // continues, while an incoming 100 or less returns null.
                    var avail = oldTraSec != null ? oldTraSec.Avail : stockTraSec.Avail;
                    var availPosition = position.Avail;
                    if (avail < availPosition)
                    {
                        if (DefaultTraSecFund != null)
                        {
                            // The new position pairs the default fund's balance with the looked-up
                            // position's TRX data.
                            var tras = (DefaultTraSecFund.TRXBalance, stockTraSec.TRXPosition).ToStruct();
                            var new_traSec = tras.ToObject<TraSecPosition>();
                            if (oldTraSec == null)
                            {

                                var selectorItem = new SelectorItem<TraSecPosition>(new_traSec, new_traSec.DisplayName);
                                // Matching entries in the available list are added in. A new avail
                                // of 300 with matches of 200 and 50 gives a content Avail of 550.
                                // TRXPosition.Avail gets 300 plus only the first match, 500.
                                var starByPass = SelectorItemAvilSecList.Where(t => t.Content.TRXPosition.Symbol == selectorItem.Content.TRXPosition.Symbol && t.Content.TRXPosition.Market == selectorItem.Content.TRXPosition.Market);
                                if (starByPass?.Count() > 0)
                                {
                                    decimal sum = new_traSec.Avail;
                                    foreach (var starPass in starByPass)
                                    {
                                        sum += starPass.Content.Avail;
                                    }

                                    selectorItem.Content.Avail = sum;
                                    selectorItem.Content.TRXPosition.Avail = new_traSec.Avail + starByPass.FirstOrDefault().Content.Avail;
                                }
                                else
                                {
                                    selectorItem.Content.Avail = new_traSec.Avail;
                                    selectorItem.Content.TRXPosition.Avail = new_traSec.Avail;
                                }
                                SelectorItemPrSecList.Add(selectorItem);
                            }
                            else
                            {
                                // Updates the existing entry in place. Here the content Avail
                                // takes the sum when matches exist, and TRXPosition.Avail is
                                // written only in the no-match branch.
                                var selectorItem = SelectorItemPrSecList.FirstOrDefault(i => {
                                    return i.Content.TRXPosition.TradeUnit == position.TradeUnit
                                    && i.Content.TRXPosition.Symbol == position.Symbol
                                    && i.Content.TRXPosition.Market == position.Market;
                                });
                                var starByPass = SelectorItemAvilSecList.Where(t => t.Content.TRXPosition.Symbol == selectorItem.Content.TRXPosition.Symbol && t.Content.TRXPosition.Market == selectorItem.Content.TRXPosition.Market);
                                if (starByPass?.Count() > 0)
                                {
                                    decimal sum = new_traSec.Avail ;
                                    foreach (var starPass in starByPass)
                                    {
                                        sum += starPass.Content.Avail;
                                    }
                                    selectorItem.Content.Avail = sum;
                                }
                                else
                                {
                                    selectorItem.Content.Avail = new_traSec.Avail;
                                    selectorItem.Content.TRXPosition.Avail = new_traSec.Avail;
                                }
                            }

                            // 担保券变化（卖担保券）计算相关指标
                            RenewTraMarginDebitCountIndexInfo();

                            // The caller gets new_traSec; in the update branch this is a different
                            // object from the selector entry just modified.
                            return new_traSec;
                        }
                    }
                }
            }
            return null;
        }

        #region ----员工服务端下单-监管层----
        /// <summary>
        /// Sends an ETF basket for the active account. It picks the shareholder whose market
        /// matches the basket, stamps that ID on the basket, then builds a queue record and a send
        /// model for each component. It returns early when there is no active account, no
        /// shareholder with a non-zero market code, or no market match.
        /// </summary>
        private void OnSendBasket(History<ReqEtfBasket> obj)
        {
            if (ActiveAccountInfo == null) { return; }

            // 股东列表
            var lstShareHolder = ActiveAccountInfo.CsrShareHolderArray.Where(q =>
             {
                 return q.MarketCode != 0;
             })
             .Select(i =>
             {
                 return new SelectorItem<CsrShareHolder>(i, i.ShareHolderDetail);
             });

            if (!lstShareHolder.Any()) { return; }

            var ens = EnumExtend.GetEnumDescription(obj.Value.Entity.MarketCode);
            // The holder is matched by comparing its market name to the basket market's enum
            // description; with no match nothing is sent.
            var selectedShareHolder = lstShareHolder.FirstOrDefault(m => m.Content.MarketCode.GetMarketName() == ens);
            if (selectedShareHolder == null) { return; }
            obj.Value.Entity.ShareholderID = selectedShareHolder?.Content.ShareHolderID;
            // 发送队列
            int count = 0;
            foreach (var c in obj.Value.Entity.Component)
            {
                // newInfo is the local queue record; its quantity is truncated by the
                // shareholder's amount unit, and Index counts from 0 in component order, so three
                // components get 0, 1 and 2.
                var newInfo = new GALRETRA.UI.Controls.ETF.Structs.SendBasket()
                {
                    AssetAccountID = ActiveAccountInfo.AccountID,
                    ShareholderID = selectedShareHolder?.Content.ShareHolderID,
                    BasketProductID = obj.Value.Entity.ProductID,
                    Symbol = c.Symbol,
                    MarketCode = c.Market,
                    OrderQty = CalHelper.Trunc(c.Qty, selectedShareHolder.Content.AmountUnit),
                    TradeSide = obj.Value.Entity.Direction,

                    TraderID = c.TraderID,
                    // 执行报表参数
                    Index = count++,
                    Status = ExOrderStatus.ExInit,
                    OrderDateTime = DateTime.Now.Format(),
                    FillQty = 0m,
                    FillAmt = 0m,
                    ExecutePrice = c.ExecutePrice,
                    ExecuteSpecialType = c.ExecuteSpecialType,
                    OrderType = c.OrderType,
                    TimeNumber = c.TimeNumber,
                    DiscoverOrderPrice = c.DiscoverOrderPrice,
                    PriceAllow = c.PriceAllow,
                    DealStrategyType = c.DealStrategyType,
                    RequiredTolerance = c.RequiredTolerance,
                    BuyStrengthenType = c.BuyStrengthenType,
                    SaleStrengthenType = c.SaleStrengthenType,
                    BarginAlgoType = c.BarginAlgoType,
                    TradeType = c.TradeType,
                    OrderPriceType = c.OrderPriceType,
                };
                //计算
                var model2 = new GALRETRA.UI.Controls.ETF.Structs.SendBasket();
                // model2 repeats the record for the server but takes MarketCode from the basket
                // rather than the component, and uses shareholder 0 when the basket has none.
                model2.AssetAccountID = ActiveAccountInfo.AccountID;//内部账户

                model2.BasketProductID = obj.Value.Entity.ProductID;//篮子ID
                model2.MarketCode = obj.Value.Entity.MarketCode;//篮子市场
                model2.ShareholderID = obj.Value.Entity.ShareholderID ?? 0;//股东账户
                model2.Symbol = newInfo.Symbol;//标的股票
                model2.TradeSide = newInfo.TradeSide;//买卖方向
                model2.OrderQty = newInfo.OrderQty;//股票数量
                model2.TraderID = newInfo.TraderID;
                //特有参数
                model2.Index = newInfo.Index;
                model2.Status = newInfo.Status;
                model2.OrderDateTime = newInfo.OrderDateTime;
                model2.FillQty = newInfo.FillQty;
                model2.FillAmt = newInfo.FillAmt;
                model2.ExecutePrice = newInfo.ExecutePrice;
                model2.Alphabet = newInfo.Alphabet;
                model2.ExecuteSpecialType = newInfo.ExecuteSpecialType;
                model2.OrderType = newInfo.OrderType;
                model2.TimeNumber = newInfo.TimeNumber;
                model2.DiscoverOrderPrice = newInfo.DiscoverOrderPrice;
                model2.PriceAllow = newInfo.PriceAllow;
                model2.DealStrategyType = newInfo.DealStrategyType;
                model2.RequiredTolerance = newInfo.RequiredTolerance;
                model2.BuyStrengthenType = newInfo.BuyStrengthenType;
                model2.SaleStrengthenType = newInfo.SaleStrengthenType;
                model2.BarginAlgoType = newInfo.BarginAlgoType;
                model2.TradeType = newInfo.TradeType;
                model2.OrderPriceType = newInfo.OrderPriceType;

                // The send is addressed with the current employee's job number and the command
                // name, and is skipped when no SignalR client exists. The queue record is still
                // published either way, on a thread-pool task through Task.Run.
                if (GALRETRA.UI.Net.ClientManager.Instance.TransformSignalRClient != null)
                {
                    GALRETRA.UI.Net.ClientManager.Instance.TransformSignalRClient.Send(DataCoach.Instance
                        .GetCsrEmployeeDto().Jobnumber, "EmployeeBuyAndSellStocksCommand", model2);
                }
                //通知前端添加队列订单
                Task.Run(() =>
                {
                    //添加队列
                    MessageHub.PubAppMsg(newInfo);
                });
            }
        }
        #endregion

        #region ----获取担保合约组----
        /// <summary>
        /// 获取担保合约组
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private ObservableCollection<CollateralOrderInfo> GetContractGroup(CollateralOrderInfo info)
        {
            // Collects every CollateralOrderInfo with the same trade unit, symbol and market as
            // info, including info itself when it is in CollateralOrderInfoArray; no match gives
            // an empty collection.
            var res = new ObservableCollection<CollateralOrderInfo>();
            foreach (var i in CollateralOrderInfoArray)
            {
                if (i.TRXBalance.TradeUnit == info.TRXBalance.TradeUnit &&
                    i.TRXPosition.Symbol == info.TRXPosition.Symbol &&
                    i.TRXPosition.Market == info.TRXPosition.Market)
                {
                    res.Add(i);
                }
            }
            return res;
        }
        #endregion
    }
}
