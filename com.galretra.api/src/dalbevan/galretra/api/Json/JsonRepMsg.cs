/*
 * A generic reply envelope that pairs the caller's request identifier with a ResultFlag, a text, a
 * source and a typed content payload.
 */
using com.cytatix.jalratra.common.netcomm.proto;

// ReSharper disable once CheckNamespace
namespace com.dalbevan.galretra.api.Json
{
    /// <summary>
    /// Response message from  Json Req Msg.
    /// </summary>
    public class JsonRepMsg<T>
    {
        public string clientReqUID { get; set; }
        public ResultFlag flag { get; set; }
        public T content { get; set; }
        public string text { get; set; }
        public bool last { get; set; }
        public string source { get; set; }

        /// <summary>
        /// The constructor leaves last at false, and content defaults to default(T), which is null
        /// for a reference type.
        /// </summary>
        public JsonRepMsg(string clientReqUID, ResultFlag flag, string text,string source, T content = default(T))
        {
            this.clientReqUID = clientReqUID;
            this.flag = flag;
            this.text = text;
            this.content = content;
            this.source = source;

        }
    }

}
