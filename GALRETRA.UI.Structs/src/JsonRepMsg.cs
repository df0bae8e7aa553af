/*
 * Envelope for a server reply, mapping lower camel-case JSON names onto the request id, result
 * flag, text, source, payload and a Last marker.
 */
using Newtonsoft.Json;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 服务端回复消息
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class JsonRepMsg<T>
    {
        /// <summary>
        /// Last is not a parameter, so a reply built here has Last false until it is set.
        /// </summary>
        public JsonRepMsg(long clientReqUID, ResultFlag flag, string text, string source, T content = default(T))
        {
            ClientReqUID = clientReqUID;
            Flag = flag;
            Text = text;
            Content = content;
            Source = source;
        }

        [JsonProperty("clientReqUID")]
        public long ClientReqUID { get; set; }
        [JsonProperty("content")]
        public T Content { get; set; }

        [JsonProperty("flag")]
        public ResultFlag Flag { get; set; }
        [JsonProperty("last")]
        public bool Last { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }
        [JsonProperty("text")]
        public string Text { get; set; }
    }
}
