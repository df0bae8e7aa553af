/*
 * CsrProduct is a client-side product model that raises change notifications through Set for its
 * approver, customer, approval flag, manage model and status. Setting ManageModel recomputes
 * IsApproval, which is true for Advisor, Instruction_Trader and Instruction_Dispatcher. Setting it
 * to Trader also clears Approvaler, ApprovalerID and AutoApproval. Assigning a non-null Approvaler
 * copies its UserID into ApprovalerID, while assigning null leaves the ID as it was. Approvaler,
 * CsrCustomer and IsApproval are excluded from JSON, so the serialized form carries only the IDs
 * and ManageModel. EnableNavPrint has no field of its own and is stored as a "1"/"0" entry in
 * ExtendProperty.
 */
using com.galretra.api;
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 客户端产品展示模型
    /// </summary>
    public class CsrProduct : NotifyPropertyChanged
    {
        /// <summary>
        /// 审批人
        /// </summary>
        CsrUser approvaler;
        /// <summary>
        /// 客户
        /// </summary>
        CsrCustomer csrCustomer;
        /// <summary>
        /// 流程管理产品
        /// </summary>
        bool isApproval;
        /// <summary>
        /// 管理模式
        /// </summary>
        ManageModel manageModel;
        /// <summary>
        /// 产品状态
        /// </summary>
        ProductStatus productStatus;

        /// <summary>
        /// 审批人
        /// </summary>
        [JsonIgnore]
        public CsrUser Approvaler { get { return approvaler; } set { Set(() => Approvaler, ref approvaler, value); if (value != null) { ApprovalerID = value.UserID; } } }

        /// <summary>
        /// 审批人ID
        /// </summary>
        public int ApprovalerID { get; set; }

        /// <summary>
        /// 自动审批
        /// </summary>
        public bool AutoApproval { get; set; }

        /// <summary>
        /// 存续期结束日期
        /// </summary>
        public DateTime ClosingDate { get; set; } = new DateTime(2099, 12, 31);

        /// <summary>
        /// 客户
        /// </summary>
        [JsonIgnore]
        public CsrCustomer CsrCustomer { get { return csrCustomer; } set { Set(() => CsrCustomer, ref csrCustomer, value); } }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// 指令下发对手交易员
        /// </summary>
        public List<InstructionUser> Dispatchers { get; set; }

        /// <summary>
        /// 流程产品启用用户话题
        /// </summary>
        public bool EnableUserTopic { get; set; }

        /// <summary>
        /// 成立日期
        /// </summary>
        public DateTime EstablishmentDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 产品名称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 流程管理产品
        /// </summary>
        [JsonIgnore]
        public bool IsApproval { get { return isApproval; } set { Set(() => IsApproval, ref isApproval, value); } }

        /// <summary>
        /// 管理模式
        /// </summary>
        public ManageModel ManageModel { get { return manageModel; } set { Set(() => ManageModel, ref manageModel, value); IsApproval = (value == ManageModel.Advisor || value == ManageModel.Instruction_Trader || value == ManageModel.Instruction_Dispatcher); if (value == ManageModel.Trader) { Approvaler = null; ApprovalerID = 0; AutoApproval = false; } } }

        /// <summary>
        /// 产品ID
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true)]
        public int ProductID { get; set; }

        /// <summary>
        /// 通道份额
        /// </summary>
        public double ProductShare { get; set; }

        /// <summary>
        /// 产品状态
        /// </summary>
        public ProductStatus ProductStatus { get { return productStatus; } set { Set(() => ProductStatus, ref productStatus, value); } }

        /// <summary>
        /// 产品简称
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// 指令创建交易
        /// </summary>
        public List<InstructionUser> Traders { get; set; }

        /// <summary>
        /// 启用估值通知
        /// </summary>
        [NotMapped]
        public bool EnableNavPrint
        {
            // Reading this property is not side-effect free: it creates ExtendProperty and seeds
            // the key when either is missing. A product read once and then serialized carries an
            // explicit "0" entry.
            get {
                if (ExtendProperty == null)
                {
                    ExtendProperty = new Dictionary<string, string>();
                }
                // The key is seeded with "0" so that the indexer below cannot throw
                // KeyNotFoundException.
                if (!ExtendProperty.ContainsKey("EnableNavPrint"))
                {
                    ExtendProperty.Add("EnableNavPrint", "0");
                }
                // Only the exact string "1" reads as true. A stored value such as "true" or "yes"
                // reads as false.
                return ExtendProperty["EnableNavPrint"] == "1";
            }
            // The setter writes only the EnableNavPrint key and leaves any other entries in
            // ExtendProperty unchanged.
            set {
                if (ExtendProperty == null)
                {
                    ExtendProperty = new Dictionary<string, string>();
                }
                // The flag is mapped to the same encoding the getter checks, so true is stored as
                // "1" and false as "0".
                var val = value ? "1" : "0";
                // Dictionary.Add throws on an existing key, so an existing entry is overwritten
                // through the indexer instead.
                if (!ExtendProperty.ContainsKey("EnableNavPrint"))
                {
                    ExtendProperty.Add("EnableNavPrint", val);
                }
                else {

                    ExtendProperty["EnableNavPrint"] = val;
                }
            }
        }

        /// <summary>
        /// 产品扩展属性
        /// </summary>
        public Dictionary<string, string> ExtendProperty { get; set; }
    }
}
