/*
 * Pairs one system alert message with the trade group of its process.
 */
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 系统提醒消息行：消息及其进程所属分组
    /// </summary>
    public class AlertMsgModel
    {
        public Mon_AlertMsg Content { get; set; }

        public SysTradeGroup SysTradeGroup { get; set; }
    }
}
