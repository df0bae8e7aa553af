using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 用于装饰JsonMessage的枚举类JsonMsgNames,以便在解析的时候指定Content应该对应何种数据类型
    /// </summary>
    public class JsonMsgMappingAttribute : System.Attribute
    {
        /// <summary>
        /// 针对接口1
        /// </summary>
        public Type DataType { get; set; }

        /// <summary>
        /// 构造方法0：忽略当前数据类型
        /// </summary>
        public JsonMsgMappingAttribute()
        {
            // A null DataType marks the content of this message as not mapped to a type.
            this.DataType = null;
        }

        /// <summary>
        /// 构造方法1：仅指定数据类型
        /// </summary>
        /// <param name="dataType"></param>
        public JsonMsgMappingAttribute(Type dataType)
        {
            this.DataType = dataType;
        }


        /// <summary>
        /// 针对接口2
        /// </summary>
        public DataOp[] DataOps { get; set; }

        /// <summary>
        /// In every use shown, DataOps and DataTypes have one element each, paired by position.
        /// </summary>
        public Type[] DataTypes { get; set; }

        /// <summary>
        /// 构造方法2：指定对应的接口名称和数据类型
        /// </summary>
        /// <param name="dataOps"></param>
        /// <param name="dataType"></param>
        public JsonMsgMappingAttribute(DataOp[] dataOps, Type[] dataVarType, Type dataType)
        {
            // The third argument is the content type, not a per-operation type. It is stored in
            // DataType, the same field the single-type constructor sets.
            this.DataType = dataType;
            this.DataOps = dataOps;
            this.DataTypes = dataVarType;
        }





    }
}
