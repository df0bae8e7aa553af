using System;
using System.Diagnostics;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Net
{
    /// <summary>
    /// 网络数据：服务器应答经 MessageHub.PubNetMsg 发布的信封
    /// </summary>
    public class NetDataBase
    {
        public object Data { get; set; }

        public Type Type { get; set; }

        public JsonMsgNames? JsonMsgNames { get; set; }

        public DataOp? DataOp { get; set; }

        public ResultFlag Flag { get; set; }

        public string Source { get; set; }

        public string Content { get; set; }

        public string ErrorMsg { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Only the List overload of PubMsg sets it; the untyped one publishes successful replies
        /// only, so it starts as true.
        /// </summary>
        public bool IsSuccess { get; set; } = true;

        public bool IsLast { get; set; }

        public bool IsHistory { get; set; }

        public int TotalCount { get; set; }

        public string StrNetCommID { get; set; }

        public int Coverage { get; set; }

        /// <summary>
        /// Started when the message is made, so subscribers can log how long it took to handle.
        /// </summary>
        public Stopwatch Watch { get; } = Stopwatch.StartNew();
    }
}
