using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 机构连接监控行：连接记录及其所属分组
    /// </summary>
    public class AccountConnModel
    {
        public Mon_AccountConn Content { get; set; }

        /// <summary> 交易进程所属分组，无则为0 </summary>
        public int GroupID { get; set; }
    }
}
