/*
 * Wraps protocol reports and account records in bindable view-model classes for the UI. The two
 * option report wrappers take a protocol message, keep it as Content, and turn its enum fields
 * into Chinese display strings when Set(report) runs. Those strings are not recomputed if Content
 * is later replaced through its own setter. The two cash classes are flat bindable records that
 * Clone copies shallowly. The risk classes hold one custom comparison rule and a condition group,
 * which the UI edits through two commands that add or remove condition ids in an observable
 * collection.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// Each property writes through the inherited three-argument Set helper, not straight to its
    /// field. The two display strings are derived only inside Set(report), which is a different
    /// overload.
    /// </summary>
    public class OptionExerciseDebtReportEx : BaseViewModel
    {
        OptionExerciseDebtReport content;
        public OptionExerciseDebtReport Content
        {
            get { return content; }
            set { Set(() => Content, ref content, value); }
        }

        string optionContractStatusStr;
        public string OptionContractStatusStr
        {
            get { return optionContractStatusStr; }
            set { Set(() => OptionContractStatusStr, ref optionContractStatusStr, value); }
        }

        string optionLoanContractTypeStr;
        public string OptionLoanContractTypeStr
        {
            get { return optionLoanContractTypeStr; }
            set { Set(() => OptionLoanContractTypeStr, ref optionLoanContractTypeStr, value); }
        }

        /// <summary>
        /// A null report returns before Set runs, so Content and both strings stay null. This guard
        /// is needed because Set reads report fields without a null check of its own.
        /// </summary>
        public OptionExerciseDebtReportEx(OptionExerciseDebtReport report)
        {
            if (report == null) return;
            Set(report);
        }

        /// <summary>
        /// Stores the report, then maps two enum fields to labels through two separate if/else
        /// chains. A status or type outside the listed cases assigns nothing, so a reused instance
        /// keeps the previous label. For example, if the last report was FullReturn and the next
        /// has an unlisted status, the FullReturn text still shows.
        /// </summary>
        public void Set(OptionExerciseDebtReport report)
        {
            Content = report;
            if (report.LoanContractStatus == OptionContractStatus.FullReturn)
            {
                OptionContractStatusStr = "已了解";
            }
            else if (report.LoanContractStatus == OptionContractStatus.NoneReturn)
            {
                OptionContractStatusStr = "未归还";
            }
            else if (report.LoanContractStatus == OptionContractStatus.PartialReturn)
            {
                OptionContractStatusStr = "部分归还";
            }

            // This chain does not depend on the status chain above, so the type label is
            // re-evaluated on every call whatever the status was.
            if (report.LoanContractType == OptionLoanContractType.AdvanceFund)
            {
                OptionLoanContractTypeStr = "垫资";
            }
            else if (report.LoanContractType == OptionLoanContractType.AdvanceStock)
            {
                OptionLoanContractTypeStr = "垫券";
            }
            else if (report.LoanContractType == OptionLoanContractType.ToPayoff)
            {
                OptionLoanContractTypeStr = "待清偿";
            }
            else if (report.LoanContractType == OptionLoanContractType.TurnToDisposal)
            {
                OptionLoanContractTypeStr = "转处置";
            }
        }
    }

    /// <summary>
    /// Unlike the debt wrapper, the null check sits inside Set. Both construction and later calls
    /// with null therefore leave the current state untouched.
    /// </summary>
    public class OptionExerciseGapReportEx : BaseViewModel
    {
        OptionExerciseGapReport content;
        public OptionExerciseGapReport Content
        {
            get { return content; }
            set { Set(() => Content, ref content, value); }
        }

        string gapTypeStr;
        public string GapTypeStr
        {
            get { return gapTypeStr; }
            set { Set(() => GapTypeStr, ref gapTypeStr, value); }
        }
        /// <summary>
        /// Set never fills Stock; it stays null until a caller assigns it.
        /// </summary>
        EX_Stock stock;
        public EX_Stock Stock
        {
            get { return stock; }
            set { Set(() => Stock, ref stock, value); }
        }

        public OptionExerciseGapReportEx(OptionExerciseGapReport report)
        {
            Set(report);
        }


        /// <summary>
        /// Only CashGap and StockGap produce a label. Any other gap type leaves GapTypeStr as it
        /// was, which is null on a freshly built object.
        /// </summary>
        public void Set(OptionExerciseGapReport report)
        {
            if (report == null) return;
            Content = report;
            if (report.GapType == OptionExerciseGapType.CashGap)
            {
                GapTypeStr = "欠资";
            }
            else if (report.GapType == OptionExerciseGapType.StockGap)
            {
                GapTypeStr = "欠券";
            }
        }
    }
}

namespace GALRETRA.UI.Structs.APIStructs
{

    /// <summary>
    /// 两融交易账户 资金差异
    /// </summary>
    public class TwoMarketAccountCashEx : BaseViewModel, ICloneable
    {
        /// <summary>
        /// 账户
        /// </summary>
        int account;
        public int Account
        {
            get { return account; }
            set { Set(() => Account, ref account, value); }
        }

        /// <summary>
        /// 系统A
        /// </summary>
        double selfSystemAmount;
        public double SelfSystemAmount
        {
            get { return selfSystemAmount; }
            set { Set(() => SelfSystemAmount, ref selfSystemAmount, value); }
        }

        /// <summary>
        /// 系统B
        /// </summary>
        double peerSystemAmount;
        public double PeerSystemAmount
        {
            get { return peerSystemAmount; }
            set { Set(() => PeerSystemAmount, ref peerSystemAmount, value); }
        }

        /// <summary>
        /// 返回副本
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies the int and double fields by value, so editing the copy's
            // amounts leaves the original unchanged.
            return MemberwiseClone();
        }
    }


    /// <summary>
    /// 两融交易账户 资金差异
    /// </summary>
    public class TwoMarketAccountCashBalanceTaskEx : BaseViewModel, ICloneable
    {
        int account;
        /// <summary>
        /// 资金账户
        /// </summary>
        public int Account
        {
            get { return account; }
            set { Set(() => Account, ref account, value); }
        }

        /// <summary>
        /// The type is fully qualified because the enclosing GALRETRA.UI.Structs namespace declares
        /// its own Currency enum. Name lookup finds that enum before the using directive at the top
        /// of the file, but this field must hold the protocol type.
        /// </summary>
        com.cytatix.jalratra.common.netcomm.proto.Currency currency;
        /// <summary>
        /// 币种HKD;RMB;USD
        /// </summary>
        public com.cytatix.jalratra.common.netcomm.proto.Currency Currency
        {
            get { return currency; }
            set { Set(() => Currency, ref currency, value); }
        }

        int interval;
        /// <summary>
        /// 定时执行秒数
        /// </summary>
        public int Interval
        {
            get { return interval; }
            set { Set(() => Interval, ref interval, value); }
        }

        double diffThreshold;
        /// <summary>
        /// 警报的差异金额阈值
        /// </summary>
        public double DiffThreshold
        {
            get { return diffThreshold; }
            set { Set(() => DiffThreshold, ref diffThreshold, value); }
        }

        CashBalanceTaskStatusType status;
        /// <summary>
        /// 任务状态
        /// </summary>
        public CashBalanceTaskStatusType Status
        {
            get { return status; }
            set { Set(() => Status, ref status, value); }
        }

        SelfPeerSystemType selfPeerSystemType;
        /// <summary>
        /// 以哪个系统为准：自己 or 对方
        /// </summary>
        public SelfPeerSystemType SelfPeerSystemType
        {
            get { return selfPeerSystemType; }
            set { Set(() => SelfPeerSystemType, ref selfPeerSystemType, value); }
        }

        double minAmount;
        /// <summary>
        /// 变更资金的最小金额
        /// </summary>
        public double MinAmount
        {
            get { return minAmount; }
            set { Set(() => MinAmount, ref minAmount, value); }
        }
        /// <summary>
        /// 返回副本
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This is the same shallow copy as the class above. Every field declared here is an
            // int, double or enum, so for these members the copy is independent.
            return MemberwiseClone();
        }
    }
}


namespace GALRETRA.UI.Structs.APIStructs
{

    /// <summary>
    /// A single rule stored with a primary-key column attribute on ConditionID. Only
    /// RuleConditionType and CompareValue go through the base Set(ref …) helper. The other
    /// properties are plain auto-properties with no change path of their own.
    /// </summary>
    public class RskCustomizeCondition : NotifyPropertyChanged
    {
        /// <summary>
        /// 自定义条件编号
        /// </summary>
        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public int ConditionID { get; set; }

        /// <summary>
        /// 所属客户编号（暂时未用，默认为0)
        /// </summary>
        public int CustomerID { get; set; }

        RuleConditionType ruleConditionType;
        /// <summary>
        /// 比较类型
        /// </summary>
        public RuleConditionType RuleConditionType
        {
            get { return ruleConditionType; }
            set { Set(ref ruleConditionType, value); }
        }

        /// <summary>
        /// 规则名
        /// </summary>
        public string RuleConditionName { get; set; }

        /// <summary>
        /// 比较方式
        /// </summary>
        public RuleCompareSign RuleCompareSign { get; set; }

        string compareValue;
        /// <summary>
        /// 比较值
        /// </summary>
        public string CompareValue
        {
            get { return compareValue; }
            set { Set(ref compareValue, value); }
        }

        /// <summary>
        /// 创建用户
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Joins the id and name with a space; for example, id 12 named X gives "12 X".
        /// </summary>
        public override string ToString()
        {
            return $"{ConditionID} {RuleConditionName}";
        }
    }
}


namespace GALRETRA.UI.Structs.APIStructs.风险管理
{
    /// <summary>
    /// A condition group that combines the ids in Sets with an AND or OR flag. Members marked
    /// JsonIgnore are for the UI only, so JSON serialization carries Flag, the two booleans and
    /// Sets.
    /// </summary>
    public class RskCondition : NotifyPropertyChanged
    {
        /// <summary>
        /// 比较方式
        /// </summary>
        [JsonIgnore]
        public List<RuleConditionFlag> ConditionFlags { get; } = new List<RuleConditionFlag>() { 
            RuleConditionFlag.AND 
            , RuleConditionFlag.OR };

        RuleConditionFlag flag = RuleConditionFlag.AND;

        /// <summary>
        /// 比较方式
        /// </summary>
        public RuleConditionFlag Flag
        {
            get { return flag; }
            set { Set(ref flag, value); }
        }

        public bool HasConvertBonds { get; set; }

        public bool NotMFund { get; set; }

        /// <summary>
        /// Starts at -1, so the add command's can-execute test (id &gt;= 1) fails until a real
        /// condition is selected. Zero and negative ids count as no selection.
        /// </summary>
        int selectedConditionId = -1;

        [JsonIgnore]
        public int SelectedConditionId
        {
            get { return selectedConditionId; }
            set { Set(() => SelectedConditionId, ref selectedConditionId, value); }
        }

        [JsonIgnore]
        public System.Windows.Input.ICommand AddConditionCommand
        {
            get
            {
                // The command is created on the first read and cached, so every binding gets the
                // same instance.
                if (addConditionCommand == null)
                {
                    addConditionCommand = new RelayCommand(AddCondition, () => SelectedConditionId >= 1);
                }
                return addConditionCommand;
            }
        }
        System.Windows.Input.ICommand addConditionCommand;

        [JsonIgnore]
        public System.Windows.Input.ICommand RemoveConditionCommand
        {
            get
            {
                if (removeConditionCommand == null)
                {
                    // This command takes the id to remove as its parameter rather than reading
                    // SelectedConditionId.
                    removeConditionCommand = new RelayCommand<int>(RemoveCondition);
                }
                return removeConditionCommand;
            }
        }
        System.Windows.Input.ICommand removeConditionCommand;

        /// <summary>
        /// Removes the first matching id. An id that is not in Sets is ignored without error.
        /// </summary>
        void RemoveCondition(int id)
        {
            Sets.Remove(id);
        }

        void AddCondition()
        {
            // Rejects duplicates so Sets never holds a repeated id; adding 5 twice leaves a single
            // 5.
            if (Sets.Contains(SelectedConditionId)) return;
            Sets.Add(SelectedConditionId);
        }

        /// <summary>
        /// Both command methods read Sets at call time, so assigning a new collection changes which
        /// instance they edit.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<int> Sets { get; set; }
            = new System.Collections.ObjectModel.ObservableCollection<int>();
    }
}
