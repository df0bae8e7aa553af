/*
 * Request envelope: the base carries the caller's identity, and the generic part carries the
 * operation, the request id and the payload.
 */
using Newtonsoft.Json;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 用户请求消息
    /// </summary>
    public abstract class JsonReqMsg
    {
        public int UserID { get; set; }
        public int UserToken { get; set; }
    }

    /// <summary>
    /// 用户请求消息
    /// </summary>
    public class JsonReqMsg<T> : JsonReqMsg
    {
        public JsonReqMsg(DataOp? dataOp, long clientReqUID, T content = default)
        {
            // Op holds the operation's enum name, or null when no operation is given.
            Op = dataOp?.ToString();
            Content = content;
            ClientReqUID = clientReqUID;
        }

        public long ClientReqUID { get; set; }

        public T Content { get; set; }

        public string Op { get; set; }

        public string OpPrimaryKey { get; set; }

        public string Source { get; set; }
    }
}
