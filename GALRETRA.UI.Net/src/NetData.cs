/*
 * Gives a typed Data over the base's single object value; reading casts it to T, so a stored value
 * of another type throws on read.
 */
namespace GALRETRA.UI.Net
{
    /// <summary>
    /// 网络数据，Data 按类型读取；与基类共用同一个值
    /// </summary>
    public class NetData<T> : NetDataBase
    {
        public new T Data
        {
            get { return (T)base.Data; }
            set { base.Data = value; }
        }
    }
}
