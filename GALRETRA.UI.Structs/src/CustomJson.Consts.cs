/*
 * Defines two attributes. ColumnDefaultValueAttribute carries one arbitrary value.
 * JsonMsgMappingAttribute builds a table from each DataOp to a Type, either from index-paired
 * arrays with an optional fallback type, or by mapping every DataOp to one type.
 */
using System;
using System.Collections.Generic;


namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 默认值描述
    /// </summary>
    public class ColumnDefaultValueAttribute : Attribute
    {
        public ColumnDefaultValueAttribute(object value)
        {
            this.Value = value;
        }
        public object Value { get; }
    }

    /// <summary>
    /// Json 消息类型映射
    /// </summary>
    public class JsonMsgMappingAttribute : Attribute
    {
        /// <summary>
        /// 设置不同 DateOp 的类型
        /// </summary>
        /// <param name="dataOps"></param>
        /// <param name="types"></param>
        /// <param name="type">默认的类型</param>
        public JsonMsgMappingAttribute(DataOp[] dataOps, Type[] types, Type type = null)
        {
            // The arrays are paired by index, so a length mismatch throws before any entry is
            // added.
            if (dataOps.Length != types.Length)
            {
                throw new Exception("dataOps 的 Length 不等于 types 的 Length");
            }
            Types = new Dictionary<DataOp, Type>();
            for (int i = 0; i < dataOps.Length; i++)
            {
                // Dictionary.Add throws if the same DataOp appears twice in dataOps.
                Types.Add(dataOps[i], types[i]);
            }
            // With no fallback type, DataOps not listed have no entry.
            if (type == null) return;
            foreach (DataOp item in Enum.GetValues(typeof(DataOp)))
            {
                if (!Types.ContainsKey(item))
                {
                    // Listed pairs win, and the fallback only fills the gaps. For example, one
                    // pair plus a fallback maps that op to its own type and every other op to the
                    // fallback.
                    Types.Add(item, type);
                }
            }
        }
        /// <summary>
        /// 所有 DateOp 都一样
        /// </summary>
        /// <param name="type"></param>
        public JsonMsgMappingAttribute(Type type)
        {
            Types = new Dictionary<DataOp, Type>();
            foreach (DataOp item in Enum.GetValues(typeof(DataOp)))
            {
                Types.Add(item, type);
            }
        }
        public Dictionary<DataOp, Type> Types { get; }
    }
}
