/*
 * Parses a raw socket JsonMessage into a typed message. The message name is split on '_' into a
 * JsonMsgNames value and an optional DataOp, and the content is read as a JObject and converted to
 * JsonRepMsg<T>.
 */
using com.dalbevan.galretra.api.Socket;
using static GALRETRA.UI.Utility.AppLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 字段过滤描述
    /// </summary>
    public class FilterAttribute: DescriptionAttribute
    {
        public FilterAttribute(string description) :
            base(description)
        {

        }
    }
    /// <summary>
    /// 自定义 Json 消息体
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ClientJsonMessage<T>
    {
        public ClientJsonMessage(JsonMessage jsonMessage)
        {
            var msgs = jsonMessage.MessageName.Split('_');
            // Enum.Parse throws for a name that is not in JsonMsgNames. This line is outside the
            // try, so the constructor fails.
            JsonMsgNames = (JsonMsgNames)Enum.Parse(typeof(JsonMsgNames), msgs[0]);
            // For example, "A_B" gives JsonMsgNames A and DataOp B. A name with no underscore, or
            // with more than one, leaves DataOp null.
            if (msgs.Length == 2)
            {
                DataOp = (DataOp)Enum.Parse(typeof(DataOp), msgs[1]);
            }
            // Content that is not a JSON object makes the as-cast yield null, and JsonRepMsg stays
            // null.
            var jsonObject = JsonConvert.DeserializeObject(jsonMessage.Content) as JObject;
            try
            {
                JsonRepMsg = jsonObject?.ToObject<JsonRepMsg<T>>();
            }
            catch (Exception ex)
            {
                // A failed conversion is only logged, and JsonRepMsg is left null.
                ShellLogger.Error(ex);
            }
        }

        /// <summary>
        /// 数据操作方式
        /// </summary>
        public DataOp? DataOp { get; private set; }

        /// <summary>
        /// 返回消息类型
        /// </summary>
        public JsonMsgNames JsonMsgNames { get; private set; }

        public JsonRepMsg<T> JsonRepMsg { get; private set; }
    }
}
