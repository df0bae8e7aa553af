using Chloe.Annotations;
using GALRETRA.UI.CSS;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 风控规则
    /// </summary>
    public class RskRule : NotifyPropertyChanged
    {
        /// <summary>
        /// 客户
        /// </summary>
        CsrCustomer csrCustomer;
        /// <summary>
        /// 产品
        /// </summary>
        CsrProduct csrProduct;
        /// <summary>
        /// 风控模板
        /// </summary>
        RskTemplate rskTemplate;
        /// <summary>
        /// 风控类别
        /// </summary>
        RskType rskType;

        /// <summary>
        /// 规则ID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int RuleID { get; set; }

        /// <summary>
        /// 规则名称
        /// </summary>
        public string RuleName { get; set; }

        /// <summary>
        /// 规则类型
        /// </summary>
        public RuleType RuleType { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        public int ProductID { get; set; }

        /// <summary>
        /// 风控类别编码
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// 风控模板编码
        /// </summary>
        public string TemplateCode { get; set; }

        /// <summary>
        /// 特殊属性（Json）
        /// </summary>
        public string SpecialProperty { get; set; }

        /// <summary>
        /// 联合互斥关系
        /// </summary>
        public RskAssociationProperty AssociationProperty { get; set; } = new RskAssociationProperty();

        /// <summary>
        /// 证券集合
        /// </summary>
        public List<SymbolSet> SymbolSets { get; set; } = new List<SymbolSet>();

        /// <summary>
        /// 阈值
        /// </summary>
        public List<RuleThreshold> ThresholdSet { get; set; } = new List<RuleThreshold>();

        /// <summary>
        /// 动作范围
        /// </summary>
        public List<RuleActionRange> ActionRange { get; set; } = new List<RuleActionRange>();

        /// <summary>
        /// 控制范围
        /// </summary>
        public RuleControlDomain ControlDomain { get; set; } = new RuleControlDomain();

        /// <summary>
        /// 控制类型
        /// </summary>
        public RuleControlType ControlType { get; set; }

        /// <summary>
        /// 证券控制类型
        /// </summary>
        public RuleSymbolControlType SymbolControlType { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public RuleStatus Status { get; set; }

        /// <summary>
        /// 通过审核
        /// </summary>
        public bool PassCheck { get; set; }

        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime CheckTime { get; set; }

        /// <summary>
        /// 审核人
        /// </summary>
        public int CheckUserID { get; set; }

        /// <summary>
        /// 证券
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public List<EX_Stock> Stocks { get; set; } = new List<EX_Stock>();

        /// <summary>
        /// 其他证券
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public List<EX_Stock> StocksOther { get; set; } = new List<EX_Stock>();

        /// <summary>
        /// 期货
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public List<EX_FutureCommon> Futures { get; set; } = new List<EX_FutureCommon>();

        /// <summary>
        /// 其他期货
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public List<EX_FutureCommon> FuturesOther { get; set; } = new List<EX_FutureCommon>();

        /// <summary>
        /// 期权
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public List<EX_Option> Options { get; set; } = new List<EX_Option>();

        /// <summary>
        /// 其他期权
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public List<EX_Option> OptionsOther { get; set; } = new List<EX_Option>();

        /// <summary>
        /// 客户
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public CsrCustomer CsrCustomer { get { return csrCustomer; } set { Set(() => CsrCustomer, ref csrCustomer, value); } }

        /// <summary>
        /// 产品
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public CsrProduct CsrProduct { get { return csrProduct; } set { Set(() => CsrProduct, ref csrProduct, value); } }

        /// <summary>
        /// 风控模板
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public RskTemplate RskTemplate { get { return rskTemplate; } set { Set(() => RskTemplate, ref rskTemplate, value); } }

        /// <summary>
        /// 风控类别
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public RskType RskType { get { return rskType; } set { Set(() => RskType, ref rskType, value); } }
    }

    /// <summary>
    /// 风控规则的证券集合
    /// </summary>
    public class SymbolSet
    {
        /// <summary>
        /// 集合类型
        /// </summary>
        public RuleSetType SetType { get; set; }

        /// <summary>
        /// 取值类型
        /// </summary>
        public RuleSetValueType ValueType { get; set; }

        /// <summary>
        /// 账户类型
        /// </summary>
        public RuleSymbolSetType AccountType { get; set; }

        /// <summary>
        /// 证券分类
        /// </summary>
        public List<RskSecurityType> SecurityTypes { get; set; } = new List<RskSecurityType>();
    }

    /// <summary>
    /// 风控证券分类
    /// </summary>
    public class RskSecurityType
    {
        /// <summary>
        /// 分类编码
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// 分类来源
        /// </summary>
        public SecurityTypeSource Source { get; set; }
    }

    /// <summary>
    /// 风控阈值
    /// </summary>
    public class RuleThreshold
    {
        /// <summary>
        /// 净值范围
        /// </summary>
        public string NetValueRange { get; set; }
    }

    /// <summary>
    /// 风控控制范围
    /// </summary>
    public class RuleControlDomain
    {
        /// <summary>
        /// 范围类型
        /// </summary>
        public RuleDomainType DomainType { get; set; }

        /// <summary>
        /// 产品或交易单元ID
        /// </summary>
        public List<int> DomainValues { get; set; } = new List<int>();
    }
}
