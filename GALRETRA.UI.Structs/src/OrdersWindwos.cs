using com.dalbevan.galretra.mdapi;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using GALRETRA.UI.CSS;
using Newtonsoft.Json;

namespace GALRETRA.UI.Structs
{
    #region 杂项
    /// <summary>
    /// 联合互斥风控规则类
    /// </summary>
    public class JointMutexRskRule : BaseViewModel
    {

        /// <summary>
        /// 联合互斥类型
        /// </summary>
        public JointMutexType JointMutexType { get; set; }

        /// <summary>
        /// 风控规则
        /// </summary>
        public RskRule RskRule { get; set; }

        /// <summary>
        /// 联合互斥风控规则类
        /// </summary>
        public JointMutexRskRule()

        {
        }
        /// <summary>
        /// 联合互斥风控规则类
        /// </summary>
        /// <param name="type">联合互斥类型</param>
        /// <param name="rskRule">风控规则</param>
        public JointMutexRskRule(JointMutexType type, RskRule rskRule)
            : this()
        {
            // Property change notifications are not raised for these auto-properties.
            JointMutexType = type;
            RskRule = rskRule;
        }
    }

    /// <summary>
    /// 风控规则联合互斥关系类
    /// </summary>
    public class RskAssociationProperty : NotifyPropertyChanged
    {
        /// <summary>
        /// 描述：互斥关系属性，二进制的txt
        /// </summary>
        public int MutexRule { get; set; }

        /// <summary>
        /// 描述：关联关系属性，二进制的txt ，0序号为 自身，1序号为 主力，2序号为次主力, 如：5=4+1,则标识当前合约和主力合约关联，
        /// </summary>
        public int UnionRule { get; set; }

        /// <summary>
        /// 符合联合互斥类型列表
        /// </summary>
        [JsonIgnore]
        public GALRETRA.UI.Utility.DispatcherObservableCollection<JointMutexRskRule> JointMutexRskRuleList { get; set; } = new GALRETRA.UI.Utility.DispatcherObservableCollection<JointMutexRskRule>();
    }
    #endregion
}
