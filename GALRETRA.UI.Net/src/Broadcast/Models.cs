/*
 * Defines the contracts for broadcast frames: the kinds of message, the source systems, and
 * BaseModel, from which each frame class derives. BaseModel supplies change notification through
 * RaisePropertyChanged. Its CompareTo tests equality by comparing serialized JSON bytes. GetKey
 * builds a map key from the properties marked with KeyAttribute.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using Chloe.Annotations;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Net.Broadcast
{
    /// <summary>
    /// 应用系统类型
    /// </summary>
    public enum SysType
    {
        /// <summary>
        /// UdpBroadcast.SendData&lt;T&gt; treats None as "no override" and stamps the message with
        /// the connector's own SysType instead.
        /// </summary>
        None,
        GALRETRA,
        KSTREAM
    }
    /// <summary>
    /// 帧类型
    /// </summary>
    public enum MsgType
    {
        /// <summary>
        /// 心跳
        /// </summary>
        Heart,
        /// <summary>
        /// 撤单
        /// </summary>
        CancelOrder,
        /// <summary>
        /// 撤单应答
        /// </summary>
        CancelResponse,
        /// <summary>
        /// 撤单详情
        /// </summary>
        CancelDetail
    }
    /// <summary>
    /// 属性变更通知
    /// </summary>
    public interface IRaisePropertyChanged : INotifyPropertyChanged
    {
        void RaisePropertyChanged(string propertyName);
    }
    /// <summary>
    /// 数据帧
    /// </summary>
    public interface IModel : IComparable, IRaisePropertyChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// 信息的产生时间
        /// </summary>
        DateTime TransTime { get; set; }
        /// <summary>
        /// 获取关键的复合值，用于用作Map的键
        /// </summary>
        /// <returns></returns>
        IComparable GetKey();
    }
}

namespace GALRETRA.UI.Net.Broadcast.Models
{
    /// <summary>
    /// 日期描述
    /// </summary>
    public interface IDate
    {
        DateTime Date { get; set; }
    }

    /// <summary>
    /// 抽象数据帧
    /// </summary>
    [Serializable]
    public class BaseModel : IModel
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 信息的源系统
        /// </summary>
        [JsonIgnore]
        public SysType SysType { get; set; }
        /// <summary>
        /// 信息的产生时间
        /// </summary>
        public DateTime TransTime { get; set; }
        /// <summary>
        /// 比较两个类型是否完全一样，并且值是否完全相同
        /// 如果完全相同，则返回0，否则返回-1
        /// </summary>
        public int CompareTo(object obj)
        {
            // Only 0 or -1 is ever returned, so this works as an equality test, not an ordering.
            // Two objects are equal only when they have the same runtime type and identical JSON.
            // SysType is [JsonIgnore], so frames that differ only in SysType compare equal.
            if (obj != null && obj.GetType() == GetType())
            {
                if (!SerializationUnit.Serialize(obj).SequenceEqual(SerializationUnit.Serialize(this))) return -1;
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// 获取关键的复合值，用于用作Map的键
        /// </summary>
        public IComparable GetKey()
        {
            // Picks every public property marked with KeyAttribute, looking up inherited
            // attributes too, and reads its value from this instance.
            var keys = GetType().GetProperties().Select(i => new { Attribute = i.GetAttribute<KeyAttribute>(true), Type = i }).Where(i => i.Attribute != null).Select(i => i.Type).ToList();
            var values = keys.Select(i => i.GetValue(this)).ToList();
            // When no property is marked, the model itself is the key, and lookups then rely on
            // CompareTo above.
            if (values.Count == 0) return this;
            // Calls the generic Tuple.Create overload whose arity matches the key count. For
            // example, int keys A=1 and string B="x" give Tuple<int,string>(1,"x").
            return (IComparable)typeof(Tuple).GetMethods().FirstOrDefault(i => i.Name == "Create" && i.IsGenericMethodDefinition && i.GetParameters().Length == values.Count).MakeGenericMethod(keys.Select(i => i.PropertyType).ToArray()).Invoke(null, values.ToArray());
        }
        public void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
