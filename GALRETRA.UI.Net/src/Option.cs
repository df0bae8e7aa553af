/*
 * Carries the optional values attached to an interface call: a nullable DataOp, arbitrary data, a
 * timestamp, a message and a flag for whether to pop the message up.
 */
using GALRETRA.UI.Structs;
using System;

namespace GALRETRA.UI.Net
{
    /// <summary>
    /// 接口的可选参数类
    /// </summary>
    public class Option
    {
        /// <summary>
        /// All five values are stored exactly as given, and DataOp may be null.
        /// </summary>
        public Option(DataOp? dataOp, object obj, DateTime now, string message, bool isShow)
        {
            DataOp = dataOp;
            Data = obj;
            DateTime = now;
            Message = message;
            IsShow = isShow;
        }

        /// <summary>
        /// 附带参数
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 请求信息
        /// </summary>
        public DataOp? DataOp { get; set; }

        /// <summary>
        /// 请求时间
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 是否弹出信息
        /// </summary>
        public bool IsShow { get; set; }

        public string Message { get; set; }
    }
}
