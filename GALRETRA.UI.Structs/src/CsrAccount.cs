using Chloe.Annotations;
using com.galretra.api;
using GALRETRA.UI.CSS;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 交易单元
    /// </summary>
    public class CsrAccount : NotifyPropertyChanged
    {
        /// <summary>
        /// 账户类型
        /// </summary>
        AccountType accountType;
        /// <summary>
        /// 客户
        /// </summary>
        CsrCustomer csrCustomer;
        /// <summary>
        /// 产品
        /// </summary>
        CsrProduct csrProduct;
        /// <summary>
        /// 已校验密码
        /// </summary>
        bool isPassChecked;
        /// <summary>
        /// 已同步数据
        /// </summary>
        bool isDataSynchronized;
        /// <summary>
        /// 交易通道
        /// </summary>
        SysTradeProcess sysTradeProcess;

        /// <summary>
        /// 交易单元ID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int AccountID { get; set; }

        /// <summary>
        /// 交易单元名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 资金账号
        /// </summary>
        public string AccountDeskCode { get; set; }

        /// <summary>
        /// 普通资金账号
        /// </summary>
        public string CsAccountDeskCode { get; set; }

        /// <summary>
        /// 账户状态
        /// </summary>
        public AccountStatus AccountStatus { get; set; }

        /// <summary>
        /// 账户类型
        /// </summary>
        public AccountType AccountType { get { return accountType; } set { Set(() => AccountType, ref accountType, value); } }

        /// <summary>
        /// 绑定IP和MAC
        /// </summary>
        public string BindIPAndMac { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string BusinessType { get; set; }

        /// <summary>
        /// 币种
        /// </summary>
        public Currency Currency { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// 期货AppID
        /// </summary>
        public string FutAppId { get; set; }

        /// <summary>
        /// 期货授权码
        /// </summary>
        public string FutAuthCode { get; set; }

        /// <summary>
        /// 期货交易地址
        /// </summary>
        public string FutTradeUrl { get; set; }

        /// <summary>
        /// 已同步数据
        /// </summary>
        public bool IsDataSynchronized { get { return isDataSynchronized; } set { Set(() => IsDataSynchronized, ref isDataSynchronized, value); } }

        /// <summary>
        /// 已校验密码
        /// </summary>
        public bool IsPassChecked { get { return isPassChecked; } set { Set(() => IsPassChecked, ref isPassChecked, value); } }

        /// <summary>
        /// 交易通道ID
        /// </summary>
        public int ProcessID { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        public int ProductID { get; set; }

        /// <summary>
        /// 第三方算法供应商
        /// </summary>
        public List<AlgoSupplier> ThirdAlgoSupplier { get; set; } = new List<AlgoSupplier>();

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
        /// 交易通道
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public SysTradeProcess SysTradeProcess { get { return sysTradeProcess; } set { Set(() => SysTradeProcess, ref sysTradeProcess, value); if (value != null) { ProcessID = value.ProcessID; } } }
    }
}
