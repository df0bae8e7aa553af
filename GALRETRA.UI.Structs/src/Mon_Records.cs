/*
 * Plain monitoring records for process status, process-to-process links, client connections,
 * alerts, risk warnings, counter account connections, FIX sessions and user logins. Each is a set
 * of settable properties with no logic of its own. All but Mon_ClientLogin carry a ProcessCode and
 * a MsgTime.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 后台进程状态
    /// </summary>
    public class Mon_ProcessStatus
    {
        public string ProcessCode { get; set; }
        public SystemStatus ProcessStatus { get; set; }
        public string Messages { get; set; }
        public DateTime MsgTime { get; set; }
    }

    /// <summary>
    /// 进程连接状态
    /// </summary>
    public class Mon_ProcessConn
    {
        /// <summary>
        /// RemoteProcessCode sits beside ProcessCode, and RemoteAddress beside LocalAddress, so one
        /// row holds both ends of a link.
        /// </summary>
        public string ProcessCode { get; set; }
        public string RemoteProcessCode { get; set; }
        public string LocalAddress { get; set; }
        public string RemoteAddress { get; set; }
        public ConnStatus Status { get; set; }
        public string Messages { get; set; }
        public DateTime MsgTime { get; set; }
    }

    /// <summary>
    /// 用户连接状态
    /// </summary>
    public class Mon_ClientConn
    {
        /// <summary>
        /// ClientID is a long while SessionToken is an int, the same widths as in
        /// Mon_RiskWarningMsg.ClientID and Mon_AccountConn.SessionToken.
        /// </summary>
        public long ClientID { get; set; }
        public int SessionToken { get; set; }
        public string ProcessCode { get; set; }
        public string LocalAddress { get; set; }
        public string RemoteAddress { get; set; }
        public ConnStatus Status { get; set; }
        public DateTime MsgTime { get; set; }
    }

    /// <summary>
    /// 系统提醒消息
    /// </summary>
    public class Mon_AlertMsg
    {
        /// <summary>
        /// MsgUID and MsgNo are two separate long values, and nothing in this record ties one to
        /// the other.
        /// </summary>
        public long MsgUID { get; set; }
        public long MsgNo { get; set; }
        public AlertLevel MsgLevel { get; set; }
        public string ProcessCategory { get; set; }
        public string ProcessCode { get; set; }
        public string Messages { get; set; }
        public DateTime MsgTime { get; set; }
    }

    /// <summary>
    /// 风控警告消息
    /// </summary>
    public class Mon_RiskWarningMsg
    {
        /// <summary>
        /// Account here is an int, but Mon_AccountConn.Account is a long, so copying a value from
        /// there to here needs a narrowing cast.
        /// </summary>
        public long MsgUID { get; set; }
        public int Account { get; set; }
        public long ClientID { get; set; }
        public long ClOrdID { get; set; }
        public long OrderID { get; set; }
        public string ProcessCode { get; set; }
        public string WarningMsg { get; set; }
        public DateTime MsgTime { get; set; }
    }

    /// <summary>
    /// 柜台连接状态
    /// </summary>
    public class Mon_AccountConn
    {
        /// <summary>
        /// Two separate status fields: AccountState holds an AccountState value and State holds an
        /// AccountConnState value, so one row can report both.
        /// </summary>
        public long Account { get; set; }
        public string RealAccount { get; set; }
        public int SessionToken { get; set; }
        public string ProcessCode { get; set; }
        public AccountState AccountState { get; set; }
        public AccountConnState State { get; set; }
        public string Text { get; set; }
        public DateTime MsgTime { get; set; }
    }

    /// <summary>
    /// Fix连接状态
    /// </summary>
    public class Mon_FixConnStatus
    {
        /// <summary>
        /// State uses ConnStatus, the same enum as Mon_ProcessConn.Status and
        /// Mon_ClientConn.Status.
        /// </summary>
        public string SessionID { get; set; }
        public string ProcessCode { get; set; }
        public FIXConnectionType ConnectionType { get; set; }
        public ConnStatus State { get; set; }
        public string Text { get; set; }
        public DateTime MsgTime { get; set; }
    }

    /// <summary>
    /// 用户登录状态
    /// </summary>
    public class Mon_ClientLogin
    {
        /// <summary>
        /// This is the only record with neither ProcessCode nor MsgTime; its timestamp is
        /// LoginTime.
        /// </summary>
        public int UserID { get; set; }
        public int UserToken { get; set; }
        public LoginStatus LoginStatus { get; set; }
        public SiteInfo LoginSite { get; set; }
        public DateTime LoginTime { get; set; }
        public int RandomFlag { get; set; }
        public bool UIUser { get; set; }
        public string Remark { get; set; }
    }
}
