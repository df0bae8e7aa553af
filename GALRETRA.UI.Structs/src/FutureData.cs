using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Structs
{
    #region Json终端返回给API指令类

    // 终端返回给API，修改用户信息使用的指令
    public class InstructionUser
    {
        /// <summary>用户ID</summary>
        public int UserID { get; set; }

        /// <summary>用户姓名</summary>
        public string UserName { get; set; }

        /// <summary>用户类型，管理员、系统管理员和交易员</summary>
        public UserType UserType { get; set; }
    }
    #endregion

    #region 期货对象
    /// <summary>
    /// 期货名称定义信息查询，获取期货名称的代码
    /// </summary>
    public class FutureExtensionType
    {
        /// <summary>
        /// 合约代码类型
        /// </summary>
        public FutureContractType ContractType { get; set; }

        /// <summary>
        /// 交易所的主力合约类型
        /// </summary>
        public FutureMainContType HoldSharesMainContType { get; set; }
    }
    #endregion

}
